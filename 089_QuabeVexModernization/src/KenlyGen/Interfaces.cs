namespace QuabeVex.Modernization.KenlyGen {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// An object of the abstract source tree model.
    /// </summary>
    public interface IAstmObjectType {
        /// <returns>
        /// The cobol source code for the object.
        /// </returns>
        string ToCobolText();
    }

    /// <summary>
    /// A statement that holds other statements.
    /// </summary>
    public interface IConditionalStatement {

        /// <returns>The statements that follow the given statement.</returns>
        IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt);

        /// <returns>The statements that precede the given statement.</returns>
        IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt);

        /// <param name="stmts">The list to add the contained statements to.</param>
        void GatherStatements(IList<StatementType> stmts);

        /// <returns>True if the given statement is a last statement.</returns>
        bool IsaLastStatement(StatementType stmt);
    }

    /// <summary>
    /// An operand made up of constituents that refer to data declarations.
    /// </summary>
    public interface IConstituentsOperandType {

        /// <returns>The data declarations the operand refers to.</returns>
        IEnumerable<IDataDeclaration> FindDataDeclarations();
    }

    /// <summary>
    /// Interface implemented by both Class and Program modules.
    /// This interface does not encompass any XML Schema constructs,
    /// it is just a convenient way to combine the common properties.
    /// Note: properties are named by XML Schema Element name.
    /// </summary>
    public interface IDataCobolModule {

        /// <returns>The contents of the DataDiv element of this module.</returns>
        DataDivisionType DataDiv {
            // Pair reads of DataDiv with DataDivSpecified, since a module need not contain a data
            // division.
            get;
        }

        /// <returns>True iff Parsed contains a DataDivision element.</returns>
        bool DataDivSpecified {
            // When this is false, DataDiv carries no parsed division.
            get;
        }
    }

    /// <summary>
    /// Implemented by the data declarations of the schema.
    /// </summary>
    public interface IDataDeclaration {

        /// <returns>The CobolDataClassEnum of this declaration.</returns>
        CobolDataClassEnum CobolDataClass();

        /// <returns>The CobolDataCategoryEnum of this declaration.</returns>
        CobolDataCategoryEnum CobolDataCategory();

        /// <summary>
        /// The references to this declaration.
        /// </summary>
        [XmlIgnore]
        List<IReferencingObjectType> References {
            // The returned list is mutable, so callers that link references to this declaration
            // add to it in place rather than replacing it.
            get;
        }

        /// <returns>True if the object has a name used for referencing.</returns>
        bool ReferenciblyNamed();

        /// <returns>The cobol name of this declaration.</returns>
        string Name {
            // This is the COBOL name as it appears in source.
            get;
        }

        /// <returns>True iff the Name element exists.</returns>
        bool NameSpecified {
            // Read Name only when this is true, since a declaration may have no Name element.
            get;
        }

        /// <param name="kenlyGen">The source document this object is part of.</param>
        /// <returns>The source file node which contains this object.</returns>
        SourceFileType FindSourceFile(
            CobolComponent kenlyGen);

        /// <returns>The declaration's containing object, if any.</returns>
        ASTMObjectType Parent {
            // May be absent, so callers must allow for a declaration with no containing object.
            get;
        }

        /// <returns>This declaration's COBOL source code.</returns>
        string ToCobolText();

        /// <returns>
        /// The declared properties of this declaration.
        /// </returns>
        IEnumerable<string> DeclProperties();
    }

    /// <summary>
    /// Group item data items can contain a list of elementary and group items
    /// </summary>
    public interface IDataSectionType {

        /// <summary>
        /// Array of elementary and group items. 
        /// </summary>
        DataItemType[] DataItems {
            // This array may hold elementary and group items mixed, in declaration order.
            get;
            // Setting DataItems alone does not mark the items present. XmlSerializer writes an
            // element only when its paired Specified flag is true, so set both together.
            set;
        }

        /// <summary>
        /// True iff DataItems exist
        /// </summary>
        bool DataItemsSpecified {
            get;
            // Keep this flag in step with DataItems. A true flag with a null array, or a false
            // flag with items, leaves the serialized output out of step with the in-memory list.
            set;
        }
    }

    /// <summary>
    /// Implemented by the widget elements that have Id and Name properties.
    /// </summary>
    public interface IIdentifiableUIElement {

        /// <returns>
        /// True if the element has a unique id.
        /// </returns>
        bool ReferenciblyNamed {
            // When this is false, none of the id values below is required to hold a value.
            get;
        }

        /// <returns>The unique numeric id parameter, if any.</returns>
        uint? IdNumber {
            // Nullable because the numeric id is optional, and null means no id was given.
            get;
        }

        /// <returns>The unique alphanumeric identification parameter, if any.</returns>
        string Identification {
            // May be null when the element carries no alphanumeric identification.
            get;
        }

        /// <returns>The unique alphanumeric name parameter, if any.</returns>
        string Name {
            // May be null when the element has no name parameter.
            get;
        }

        /// <returns>The XAML name, if any.</returns>
        string XamlName {
            get;
            // This is the only settable member of the interface, so a caller can assign the name
            // after the element is built.
            set;
        }
    }

    /// <summary>
    /// Interface implemented by both Class and Program modules.
    /// This interface does not encompass any XML Schema constructs,
    /// it is just a convenient way to combine the common properties.
    /// Note: properties are named by XML Schema Element name.
    /// </summary>
    public interface IProceduralCobolModule : IDataCobolModule {

        /// <returns>The contents of the ProcedureDiv element of this module.</returns>
        ProcedureDivisionType ProcedureDiv {
            // Check ProcedureDivSpecified before use, since a module may lack a procedure
            // division.
            get;
        }

        /// <returns>True iff ProcedureDivision exists.</returns>
        bool ProcedureDivSpecified {
            // Inherited DataDivSpecified covers the data division, and this flag covers only the
            // procedure division.
            get;
        }
    }

    /// <summary>
    /// The base interface of all referencing constructs.
    /// </summary>
    public interface IReferencingObjectType {


        /// <returns>The cross identifier reference to the thing it is refering.</returns>
        string CIDRef {
            // Meaningful only when CIDRefSpecified is true.
            get;
        }

        /// <returns>True iff the CIDRef element exists.</returns>
        bool CIDRefSpecified {
            // Check this before resolving CIDRef to a definition.
            get;
        }

        /// <returns>
        /// Returns the data declaration associated with a reference.
        /// </returns>
        IDataDeclaration FindDefinition();

        /// <returns>
        /// Locate the statement that holds this reference.
        /// </returns>
        StatementType FindParentStatementContainer();

        /// <typeparam name="T">desired base type to find within.</typeparam>
        /// <returns>
        /// Returns the enclosing construct of type T, if any.
        /// </returns>
        T FindContainingConstruct<T>() where T : ASTMObjectType;
    }

    /// <summary>
    /// Operands that may have a static value.
    /// </summary>
    public interface IStaticValueOperandType {

        /// <param name="val">The output parameter value to fill in with the value, if deterministic.</param>
        /// <returns>True if it returns a deterministic value.</returns>
        bool GetStaticValue(out string val);

        /// <param name="val">The output parameter value to fill in with the value, if a number.</param>
        /// <returns>True if it is a double.</returns>
        bool TryParse(out double val);
    }
}
