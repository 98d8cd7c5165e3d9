using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndAttributeType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndClassType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndDelegateType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndEnumType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndFunctionType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndIndexerType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndInterfaceType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndIteratorType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndMethodType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndOperatorType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndProgramType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndPropertyType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class EndValueTypeType : CobolObjectType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Allocate Statement")]
    public class AllocateStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Attach Statement")]
    public class AttachStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Detach Statement")]
    public class DetachStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Free Statement")]
    public class FreeStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Json Generate Statement")]
    public class JsonGenerateStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Json Parse Statement")]
    public class JsonParseStatementType : StatementType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Exit Iterator Statement")]
    public class ExitIteratorStatementType : ExitStatementAbstractType, IImperativeStatement {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public abstract class ExitStatementAbstractType : StatementType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Evaluate When branch")]
    public class EvaluateWhenBranchType : CobolObjectType {
    }

    /// <summary>
    /// A statement that can stand alone as an imperative statement.
    /// </summary>
    public interface IImperativeStatement {
    }

    /// <summary>
    /// A statement that does arithmetic (ADD, SUBTRACT, MULTIPLY, DIVIDE, COMPUTE).
    /// </summary>
    public interface ICalculationStatement {
    }

    /// <summary>
    /// The root of every object of the abstract source tree model. Initialize gives it its parent;
    /// CobolObjectType carries the walk on to the objects it holds.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class ASTMObjectType : IAstmObjectType {
        private ASTMObjectType _parent;

        [System.Xml.Serialization.XmlIgnore]
        public ASTMObjectType Parent {
            get {
                return this._parent;
            }
        }

        internal void SetParent(ASTMObjectType parent) {
            this._parent = parent;
        }

        /// <summary>
        /// The model objects held by the properties of this object, in declaration order.
        /// </summary>
        internal System.Collections.Generic.IEnumerable<ASTMObjectType> Children() {
            foreach (var prop in GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)) {
                // Only the serialized properties (read and write, not ignored) hold children.
                if (prop.GetIndexParameters().Length > 0 || !prop.CanWrite || prop.GetSetMethod() == null || prop.IsDefined(typeof(XmlIgnoreAttribute), true) ||
                    !(typeof(ASTMObjectType).IsAssignableFrom(prop.PropertyType) || typeof(System.Array).IsAssignableFrom(prop.PropertyType))) {
                    continue;
                }
                object value = prop.GetValue(this, null);
                if (value is ASTMObjectType child) {
                    yield return child;
                } else if (value is System.Array array) {
                    foreach (object item in array) {
                        if (item is ASTMObjectType element) {
                            yield return element;
                        }
                    }
                }
            }
        }

        internal virtual void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct) {
            SetParent(parent);
        }

        internal virtual void FixBadLineNumbers(ASTMObjectType parent, CobolComponent goodKenlyGen) {
            SetParent(parent);
        }

        public virtual string ToCobolText() {
            return "";
        }

        /// <returns>The nearest enclosing object of type T, or null.</returns>
        public T FindContainingConstruct<T>() where T : ASTMObjectType {
            return FindContainingConstruct<T>(x => true);
        }

        /// <returns>The nearest enclosing object of type T that passes the test, or null.</returns>
        public T FindContainingConstruct<T>(System.Predicate<T> test) where T : ASTMObjectType {
            return Ancestors<T>().FirstOrDefault(x => test(x));
        }

        /// <returns>The enclosing objects of type T, nearest first.</returns>
        public System.Collections.Generic.IEnumerable<T> Ancestors<T>() where T : ASTMObjectType {
            for (ASTMObjectType obj = this.Parent; obj != null; obj = obj.Parent) {
                if (obj is T found) {
                    yield return found;
                }
            }
        }

        public StatementType FindParentStatementContainer() {
            return FindContainingConstruct<StatementType>();
        }
    }

    /// <summary>
    /// The root of every COBOL construct of the program model: its position in the listing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public abstract class CobolObjectType : ASTMObjectType {
        /// <summary>
        /// Registers this construct at its listing position and initializes the constructs it holds.
        /// </summary>
        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct) {
            base.Initialize(parent, cblComp, containingStruct);
            if (LineSpecified && ColumnSpecified && cblComp?.ListingLineMap != null) {
                AddToListingLineMap(cblComp.ListingLineMap);
            }
            foreach (var child in Children()) {
                child.Initialize(this, cblComp, containingStruct);
            }
        }

        internal override void FixBadLineNumbers(ASTMObjectType parent, CobolComponent goodKenlyGen) {
            base.FixBadLineNumbers(parent, goodKenlyGen);
            foreach (var child in Children()) {
                child.FixBadLineNumbers(this, goodKenlyGen);
            }
        }

        private int _line;
        private int _column;
        private bool _lineSpecified;
        private bool _columnSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Line {
            get {
                return this._line;
            }
            set {
                this._line = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Column {
            get {
                return this._column;
            }
            set {
                this._column = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineSpecified {
            get {
                return this._lineSpecified;
            }
            set {
                this._lineSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColumnSpecified {
            get {
                return this._columnSpecified;
            }
            set {
                this._columnSpecified = value;
            }
        }

        private int _endLine;
        private int _endColumn;
        private bool _endLineSpecified;
        private bool _endColumnSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EndLine {
            get {
                return this._endLine;
            }
            set {
                this._endLine = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EndColumn {
            get {
                return this._endColumn;
            }
            set {
                this._endColumn = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndLineSpecified {
            get {
                return this._endLineSpecified;
            }
            set {
                this._endLineSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndColumnSpecified {
            get {
                return this._endColumnSpecified;
            }
            set {
                this._endColumnSpecified = value;
            }
        }

        /// <summary>
        /// The construct nested in this one that starts last in the listing; set by
        /// CobolComponent.Initialize.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CobolObjectType LastDescendent { get; set; }

        internal void AddToListingLineMap(System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.IList<CobolObjectType>>> map) {
            if (!map.TryGetValue(Line, out var columns)) {
                columns = new System.Collections.Generic.SortedDictionary<int, System.Collections.Generic.IList<CobolObjectType>>();
                map.Add(Line, columns);
            }
            if (!columns.TryGetValue(Column, out var constructs)) {
                constructs = new System.Collections.Generic.List<CobolObjectType>();
                columns.Add(Column, constructs);
            }
            constructs.Add(this);
        }

        public int LineNum() {
            return Line;
        }

        public int ColumnNum() {
            return Column;
        }

        /// <returns>True if this construct starts after the given position.</returns>
        public bool IsAfter(int line, int column) {
            return Line > line || (Line == line && Column > column);
        }

        /// <returns>True if this construct is the given one or lies within it.</returns>
        public bool IsIn(CobolObjectType construct) {
            return this == construct || Ancestors<CobolObjectType>().Contains(construct);
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual string FullName {
            get {
                return GetType().Name;
            }
        }

        public virtual System.CodeDom.CodeObject ToCodeDom() {
            return null;
        }

        protected virtual CobolComponent MyKenlyGen() {
            return FindContainingConstruct<CobolComponent>();
        }

        protected virtual CobolModuleType MyModule() {
            return FindContainingConstruct<CobolModuleType>();
        }

        public virtual string Serialize() {
            var ser = new XmlSerializer(GetType());
            using (var writer = new System.IO.StringWriter()) {
                ser.Serialize(writer, this);
                return writer.ToString();
            }
        }

        public virtual void SaveToFile(string filename) {
            System.IO.File.WriteAllText(filename, Serialize());
        }

        public SourceFileType FindSourceFile(CobolComponent cblComp) {
            return cblComp.FindSourceFile(Line);
        }

        private static CodePoint PointAt(CobolComponent cblComp, int line, int column) {
            var srcFile = cblComp.FindSourceFile(line);
            string path = srcFile.Path;
            if (srcFile.ReplacementPathSpecified)
                path = srcFile.ReplacementPath;
            return new CodePoint(path, line, srcFile.FileLineNum(line), column);
        }

        /// <summary>
        /// The position where this object starts, in its source file.
        /// </summary>
        public CodePoint StartPoint(CobolComponent cblComp) {
            return PointAt(cblComp, Line, Column);
        }

        /// <summary>
        /// The position where this object ends, in its source file.
        /// </summary>
        public CodePoint EndPoint(CobolComponent cblComp) {
            return PointAt(cblComp, EndLine, EndColumn);
        }

        /// <summary>
        /// The end column of this object. The listing gives no text to trim after it, so it is
        /// EndColumn.
        /// </summary>
        protected int AdjustEndColumn(CobolComponent cblComp) {
            return EndColumn;
        }

        /// <summary>
        /// Without an end position of its own, an object ends where its last nested construct
        /// ends, or where it starts.
        /// </summary>
        public virtual CodePoint MinimumEndPoint(CobolComponent cblComp) {
            if (EndLineSpecified && EndColumnSpecified)
                return EndPoint(cblComp);
            if (LastDescendent != null && LastDescendent != this)
                return LastDescendent.MinimumEndPoint(cblComp);
            return StartPoint(cblComp);
        }

        public virtual CodePoint MaximumEndPoint(CobolComponent cblComp) {
            if (EndLineSpecified && EndColumnSpecified)
                return EndPoint(cblComp);
            if (LastDescendent != null && LastDescendent != this)
                return LastDescendent.MaximumEndPoint(cblComp);
            return StartPoint(cblComp);
        }

        /// <returns>The last of the entries that starts at or before the given position.</returns>
        public static T LastAfter<T>(System.Collections.Generic.IEnumerable<T> entries, int line, int column) where T : CobolObjectType {
            return entries?.LastOrDefault(x => x.Line < line || (x.Line == line && x.Column <= column));
        }
    }
}
