/*
 * Root of the user code-analysis settings XML. It holds one Language element per language and an
 * EADataRepository attribute. The constructor creates an empty language list, so SetLanguageData
 * and Languages work on a fresh instance before any deserialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.quabevex.commonide.ea.rules;
using QuabeVex.Util.GenericCollections;


namespace com.quabevex.commonide.@internal.ea.rules.user
{
    [XmlType("CodeAnalysisUserSettings")]
    public class CodeAnalysisUserSettings
    {
        private SerializableList<UserLanguageNode> _languages;
        private string _eaDataRepository;

        /// <summary>
        /// Empty constructor for xml serialization
        /// </summary>
        public CodeAnalysisUserSettings()
        {
            _languages = new SerializableList<UserLanguageNode>();
        }

        /// <summary>
        /// Replaces the contents of the _languages field with the given UserLanguageNodes.
        /// </summary>
        public virtual void SetLanguageData(IList<UserLanguageNode> languageNodes)
        {
            // Clearing first makes this a full replacement. An empty input leaves no languages,
            // and a node listed twice is stored twice.
            _languages.Clear();
            foreach (UserLanguageNode language in languageNodes)
            {
                _languages.Add(language);
            }
        }

        [XmlElement("Language")]
        public virtual SerializableList<UserLanguageNode> Languages
        {
            get { return _languages; }
            // The setter swaps the whole list object. If null is assigned here, the Clear call in
            // SetLanguageData throws.
            set { _languages = value; }
        }

        [XmlAttribute("EADataRepository")]
        public virtual string EADataRepository
        {
            get { return _eaDataRepository; }
            set { _eaDataRepository = value; }
        }
    }
}
