namespace QuabeVex.Modernization.KenlyGen
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CommentStatsType : CobolObjectType
    {

        private int _comments;

        private bool commentsFieldSpecified;

        private int _inlineComments;

        private bool inlineCommentsFieldSpecified;

        private int _meaningfulComments;

        private bool meaningfulCommentsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                this._comments = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentsSpecified
        {
            get
            {
                return this.commentsFieldSpecified;
            }
            set
            {
                this.commentsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InlineComments
        {
            get
            {
                return this._inlineComments;
            }
            set
            {
                this._inlineComments = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InlineCommentsSpecified
        {
            get
            {
                return this.inlineCommentsFieldSpecified;
            }
            set
            {
                this.inlineCommentsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MeaningfulComments
        {
            get
            {
                return this._meaningfulComments;
            }
            set
            {
                this._meaningfulComments = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MeaningfulCommentsSpecified
        {
            get
            {
                return this.meaningfulCommentsFieldSpecified;
            }
            set
            {
                this.meaningfulCommentsFieldSpecified = value;
            }
        }
    }

}
