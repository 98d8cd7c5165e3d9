using System.CodeDom;
using System.Collections;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// This class contains the structures that we need in order to remember information
    /// about Working Storage  variables for the CodeDomGenerator.
    ///
    /// 
    /// It remembers the classes that are being parsed as we dynamically
    /// load information about classes that are refernced in the program.
    /// 
    /// Info about each class is stored away in a seperate class -- ClassInfo
    /// </summary>
    internal class WorkingStorageTracker
    {
        /// <summary>
        /// Maps each class's external name to its ClassInfo.
        /// </summary>
        public WorkingStorageTracker()
        {
            _classes = new Hashtable();
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate external name, so callers that may repeat a name go
        /// through Add(string) instead.
        /// </summary>
        internal void Add(ClassInfo classinfo)
        {
            if (_classes == null)
            {
                _classes = new Hashtable();
            }
            _classes.Add(classinfo.ExternalName, classinfo);
        }

        /// <summary>
        /// It checks to see if the current class has a working storage item of the
        /// same name as what is being searched for.  If so, then variableName is unchanged
        /// i.e. PIC 99 MyWorkingStorageDataitem.
        /// 
        /// If the current class does not have a local WS variable, then "self::" MUST be added
        /// to the variable reference.  Here's an example.
        /// 
        /// 
        ///    MyClassDataitem = MyClassDataitem1 -- "self::" must be added to MyClassDataitem1
        ///                                         so that it becomes: self::MyClassDataitem1	
        /// 
        ///     public class klass2
        ///     {
        ///       PIC 999 ws-X
        ///            ..
        ///            ..
        ///         move ws-y to ws-x.  ------ws-y is not a working storage item of the
        ///                                   current class, therefore it becomes:  self::ws-y.
        /// 
        /// </summary>
        /// <param name="variableName"></param>
        /// <param name="currentclass"></param>
        /// <returns></returns>
        internal static string PrefixWSItemIfNecessary(string variableName, ClassInfo currentclass)
        {
            // With no current class the name is returned unchanged, so nothing is prefixed outside
            // a class.
            if (currentclass != null)
            {
                if (currentclass.WorkingStorageItemExists(variableName) == false)
                {
                    variableName = "self::" + variableName;
                }
            }
            return variableName;
        }

        /// <summary>
        /// Adds new classinfo to the hach table of classes that have been parsed.
        /// </summary>
        /// <param name="externalclassname"></param>
        /// <returns></returns>
        internal ClassInfo Add(string externalclassname)
        {
            ClassInfo classinfo;
            if (_classes.ContainsKey(externalclassname) == false)
            {
                classinfo = new ClassInfo(externalclassname);
                Add(classinfo);
            }
            else
            {
                classinfo = _classes[externalclassname] as ClassInfo;
            }
            return classinfo;
        }

        #region privates
        private Hashtable _classes;
        #endregion privates
    }
}
