using AlvaTra.Studio.Framework;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
    /// <summary>
    /// List with possible values for the occurs attribute (of an element)
    /// </summary>
    public enum ElementTypeOccurs
    {
        /// <summary>
        /// The editor stores these names as attribute text, so renaming a member changes the file
        /// format.
        /// </summary>
        ExactlyOne,
        ZeroOrMore,
        OneOrMore
    }

    /// <summary>
    /// List with possible values for the occurs attribute (of a group)
    /// </summary>
    public enum GroupTypeOccurs
    {
        /// <summary>
        /// GroupNode treats None as "attribute absent".
        /// </summary>
        None,
        Required,
        Optional,
        ZeroOrMore,
        OneOrMore
    }

    /// <summary>
    /// List with possible values for the scope attribute (of an element)
    /// </summary>
    public enum ElementTypeScope
    {
        None,
        In,
        Out,
        InOut
    }

    /// <summary>
    /// List with possible values for the scope attribute (of a parameter)
    /// </summary>
    public enum ParameterTypeScope
    {
        None,
        In,
        Out,
        InOut
    }

    /// <summary>
    /// List with possible values for the scope attribute (of a method specification return type)
    /// </summary>
    public enum MethodReturnTypeScope
    {
        None, Out
    }

    /// <summary>
    /// List with possible values for the model type attribute (of an element def)
    /// </summary>
    public enum ElementDefTypeModel
    {
        None, Data, Elements
    }


    /// <summary>
    /// List with possible values for the language attribute (of a query def)
    /// </summary>
    public enum QueryDefTypeLanguage
    {
        /// <summary>
        /// Only GalderaDLL and QueryByDLL allow parameters to be added.
        /// </summary>
        None, GalderaSQL, GalderaDLL, QueryByDLL
    }

    /// <summary>
    /// List with possible values for the ReadOnly attribute (of an element def)
    /// </summary>
    public enum ElementDefTypeReadOnly
    {
        True,
        False
    }

    /// <summary>
    /// List with possible values for the TypeReference attribute (of a datatype)
    /// </summary>
    public enum TypeReference
    {
        True,
        False
    }

    /// <summary>
    /// List with possible values for the DatatypeType (of an element)
    /// </summary>
    public enum DatatypeType
    {
        /// <summary>
        /// Member names are written as attribute text, so each must spell the data type exactly as
        /// it appears in the files.
        /// </summary>
        @string,    // Prepend "@" because string is reserved
        number,
        @int,        // Prepend "@" because int is reserved
        i1,
        i2,
        i4,
        i8,
        ui1,
        ui2,
        ui4,
        ui8,
        r4,
        r8,
        boolean,
        enumeration,
        dateTime,
        dateTimetz,
        date,
        time,
        timetz,
        @char,            // Prepend "@" because char is reserved
        xmlnode,
        binbase64
    }
}
