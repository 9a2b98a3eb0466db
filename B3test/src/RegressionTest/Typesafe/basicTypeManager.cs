#pragma warning disable 1591
#region _GALDERA_IMPORTS_
#endregion _GALDERA_IMPORTS_
namespace RegressionTest.Typesafe 
{
    using System;
    using OpenWorld.Adapter.Boi;
    using System.Runtime.InteropServices;
    #region _GALDERA_CLASS_MEMBERS

    #endregion _GALDERA_CLASS_MEMBERS

    /// <summary>
    /// <para style="padding-top:15px;"><p class="title">When one of the following fields contains <b>####</b>, the Generator couldn't map the information of the specified business object file</p></para>
    /// <list type="bullet">
    /// <item>Namespace: <b>Typesafe</b></item>
    /// <item>Class Name: <b>####</b></item>
    /// <item>Original Name: <b>####</b></item>
    /// <item>Related Files:</item>
    /// <list type="bullet">
    /// <item>####</item>
    /// </list>
    /// </list>
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class basicTypeManager : BusinessObjectManager
    {
        /// <summary>
        /// The reference to copybyte GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copybyte;

        /// <summary>
        /// The reference to shortreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_shortreturninout;

        /// <summary>
        /// The reference to copyarraystruct GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyarraystruct;

        /// <summary>
        /// The reference to floatreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_floatreturninout;

        /// <summary>
        /// The reference to datereturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_datereturninout;

        /// <summary>
        /// The reference to longreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_longreturninout;

        /// <summary>
        /// The reference to noargs GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_noargs;

        /// <summary>
        /// The reference to copystring GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copystring;

        /// <summary>
        /// The reference to copylong GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copylong;

        /// <summary>
        /// The reference to doublereturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_doublereturninout;

        /// <summary>
        /// The reference to copyint GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyint;

        /// <summary>
        /// The reference to copyfloat GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyfloat;

        /// <summary>
        /// The reference to charreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_charreturninout;

        /// <summary>
        /// The reference to copyboolean GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyboolean;

        /// <summary>
        /// The reference to copychar GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copychar;

        /// <summary>
        /// The reference to datatypestestinout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_datatypestestinout;

        /// <summary>
        /// The reference to bytereturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_bytereturninout;

        /// <summary>
        /// The reference to dllexit GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_dllexit;

        /// <summary>
        /// The reference to copydouble GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copydouble;

        /// <summary>
        /// The reference to copyshort GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyshort;

        /// <summary>
        /// The reference to datetimereturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_datetimereturninout;

        /// <summary>
        /// The reference to stringreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_stringreturninout;

        /// <summary>
        /// The reference to copydate GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copydate;

        /// <summary>
        /// The reference to booleanreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_booleanreturninout;

        /// <summary>
        /// The reference to objectreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_objectreturninout;

        /// <summary>
        /// The reference to receivingarraystruct GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_receivingarraystruct;

        /// <summary>
        /// The reference to copydatetime GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copydatetime;

        /// <summary>
        /// The reference to intreturninout GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_intreturninout;

        /// <summary>
        /// The reference to nofunc GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_nofunc;

        /// <summary>
        /// The reference to sendingarraystruct GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_sendingarraystruct;

        /// <summary>
        /// The reference to copyIntWithoutScope GalderaDllCallSpec.
        /// </summary>
        private static GalderaDllCallSpec s_bdc_copyIntWithoutScope;

        /// <summary>
        /// The reference to all exposed business object types.
        /// </summary>
        private static Type[] s_businessObjectTypes;

        /// <summary>
        /// Default constructor of class basicTypeManager.
        /// </summary>
        public basicTypeManager()
        {
        }

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copybyte - Copies byte value
        /// </summary>
        /// <param name="p_byte1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>byte1</b> is of Galdera type <b>i1</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i1</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copybytereturn copybyte(System.SByte p_byte1)
        {
            // Basic-type arguments travel as strings in s_parageneric, one entry per
            // caller-supplied parameter, in the order given by the spec.
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p_byte1.ToString();
            // An empty array is passed rather than null when there are no business-object
            // arguments.
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copybyte, s_parageneric, in_paraarray);

            // When the call yields no business object, the method returns null instead of an empty
            // wrapper. Callers must check for null.
            if (returnBO == null)
                return null;
            return new copybytereturn(returnBO);
        } // copybyte

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.shortreturninout - Sets and returns short value
        /// </summary>
        /// <param name="p__short">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_short</b> is of Galdera type <b>i2</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i2</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public shortreturninoutreturn shortreturninout(System.Int16 p__short)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p__short.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_shortreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new shortreturninoutreturn(returnBO);
        } // shortreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyarraystruct - Copies an array of strings
        /// </summary>
        /// <param name="p_arr_struct1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>arr_struct1</b> is of Galdera type <b>arr_struct1</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: arr_struct1</item>
        /// <item>Galdera referenced type: arr_struct1</item>
        /// </list>
        /// </param>
        public copyarraystructreturn copyarraystruct(arr_struct1 p_arr_struct1)
        {
            // Structure arguments go in in_paraarray, so the string array is left empty here.
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[1];
            // The caller's structure is passed as is. A null argument is forwarded unchanged.
            in_paraarray[0] = p_arr_struct1;
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyarraystruct, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copyarraystructreturn(returnBO);
        } // copyarraystruct

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.floatreturninout - Sets and returns float value
        /// </summary>
        /// <param name="p__float">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_float</b> is of Galdera type <b>r4</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: r4</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public floatreturninoutreturn floatreturninout(System.Single p__float)
        {
            string[] s_parageneric = new string[1];
            // Floats are formatted with the invariant culture so the decimal separator is always a
            // dot. For example, 1.5f is sent as "1.5" even on a thread whose culture would write
            // "1,5".
            s_parageneric[0] = p__float.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_floatreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new floatreturninoutreturn(returnBO);
        } // floatreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.datereturninout - Sets and returns date value
        /// </summary>
        /// <param name="p__date">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_date</b> is of Galdera type <b>date</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: date</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public datereturninoutreturn datereturninout(System.String p__date)
        {
            string[] s_parageneric = new string[1];
            // The date is passed as the caller's string without conversion. Its format is whatever
            // the server accepts, and null is forwarded unchanged.
            s_parageneric[0] = p__date;
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_datereturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new datereturninoutreturn(returnBO);
        } // datereturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.longreturninout - Sets and returns long value
        /// </summary>
        /// <param name="p__long">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_long</b> is of Galdera type <b>i4</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i4</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public longreturninoutreturn longreturninout(System.Int32 p__long)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p__long.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_longreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new longreturninoutreturn(returnBO);
        } // longreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.noargs - Function with no arguments
        /// </summary>
        public noargsreturn noargs()
        {
            // No arguments are sent, so both arrays are empty.
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_noargs, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new noargsreturn(returnBO);
        } // noargs

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copystring - Copies string value
        /// </summary>
        /// <param name="p_string1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>string1</b> is of Galdera type <b>string</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: string</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copystringreturn copystring(System.String p_string1)
        {
            string[] s_parageneric = new string[1];
            // The string is forwarded unchanged, including null.
            s_parageneric[0] = p_string1;
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copystring, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copystringreturn(returnBO);
        } // copystring

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copylong - Copies long value
        /// </summary>
        /// <param name="p_long1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>long1</b> is of Galdera type <b>i4</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i4</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copylongreturn copylong(System.Int32 p_long1)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p_long1.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copylong, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copylongreturn(returnBO);
        } // copylong

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.doublereturninout - Sets and returns double value
        /// </summary>
        /// <param name="p__double">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_double</b> is of Galdera type <b>r8</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: r8</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public doublereturninoutreturn doublereturninout(System.Double p__double)
        {
            string[] s_parageneric = new string[1];
            // Doubles use the invariant culture for the same reason as floats, so the text the
            // server receives does not depend on the client's regional settings.
            s_parageneric[0] = p__double.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_doublereturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new doublereturninoutreturn(returnBO);
        } // doublereturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyint - Copies int value
        /// </summary>
        /// <param name="p_int1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>int1</b> is of Galdera type <b>int</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: int</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copyintreturn copyint(System.Int32 p_int1)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p_int1.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyint, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copyintreturn(returnBO);
        } // copyint

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyfloat - Copies float value
        /// </summary>
        /// <param name="p_float1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>float1</b> is of Galdera type <b>r4</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: r4</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copyfloatreturn copyfloat(System.Single p_float1)
        {
            string[] s_parageneric = new string[1];
            // The float value is formatted culture-independently, the same way as in
            // floatreturninout.
            s_parageneric[0] = p_float1.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyfloat, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copyfloatreturn(returnBO);
        } // copyfloat

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.charreturninout - Sets and returns char value
        /// </summary>
        /// <param name="p__char">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_char</b> is of Galdera type <b>char</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: char</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public charreturninoutreturn charreturninout(System.Char p__char)
        {
            string[] s_parageneric = new string[1];
            // A char becomes a one-character string.
            s_parageneric[0] = p__char.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_charreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new charreturninoutreturn(returnBO);
        } // charreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyboolean - Copies boolean value
        /// </summary>
        /// <param name="p_boolean1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>boolean1</b> is of Galdera type <b>boolean</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: boolean</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copybooleanreturn copyboolean(System.Boolean p_boolean1)
        {
            string[] s_parageneric = new string[1];
            // Booleans go over the wire as "1" or "0", not as the .NET text "True" or "False".
            s_parageneric[0] = p_boolean1 ? "1" : "0";
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyboolean, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copybooleanreturn(returnBO);
        } // copyboolean

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copychar - Copies char value
        /// </summary>
        /// <param name="p_char1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>char1</b> is of Galdera type <b>char</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: char</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copycharreturn copychar(System.Char p_char1)
        {
            string[] s_parageneric = new string[1];
            // A char becomes a one-character string, the same as in charreturninout.
            s_parageneric[0] = p_char1.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copychar, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copycharreturn(returnBO);
        } // copychar

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.datatypestestinout - Copies datatypestest value
        /// </summary>
        /// <param name="p_datatypestest">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>datatypestest</b> is of Galdera type <b>datatypestest</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: datatypestest</item>
        /// <item>Galdera referenced type: datatypestest</item>
        /// </list>
        /// </param>
        public datatypestestinoutreturn datatypestestinout(datatypestest p_datatypestest)
        {
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[1];
            // The datatypestest structure is the only input and is sent as a business object.
            in_paraarray[0] = p_datatypestest;
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_datatypestestinout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new datatypestestinoutreturn(returnBO);
        } // datatypestestinout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.bytereturninout - Sets and returns byte value
        /// </summary>
        /// <param name="p__byte">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_byte</b> is of Galdera type <b>i1</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i1</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public bytereturninoutreturn bytereturninout(System.SByte p__byte)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p__byte.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_bytereturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new bytereturninoutreturn(returnBO);
        } // bytereturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.dllexit - Functionality to test the dllexit works.
        /// </summary>
        public dllexitreturn dllexit()
        {
            // No arguments are sent, so both arrays are empty.
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_dllexit, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new dllexitreturn(returnBO);
        } // dllexit

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copydouble - Copies double value
        /// </summary>
        /// <param name="p_double1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>double1</b> is of Galdera type <b>r8</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: r8</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copydoublereturn copydouble(System.Double p_double1)
        {
            string[] s_parageneric = new string[1];
            // The double value is formatted culture-independently, the same way as in
            // doublereturninout.
            s_parageneric[0] = p_double1.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copydouble, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copydoublereturn(returnBO);
        } // copydouble

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyshort - Copies short value
        /// </summary>
        /// <param name="p_short1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>short1</b> is of Galdera type <b>i2</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i2</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copyshortreturn copyshort(System.Int16 p_short1)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p_short1.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyshort, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copyshortreturn(returnBO);
        } // copyshort

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.datetimereturninout - Sets and returns datetime value
        /// </summary>
        /// <param name="p__datetime">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_datetime</b> is of Galdera type <b>dateTime</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: dateTime</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public datetimereturninoutreturn datetimereturninout(System.DateTime p__datetime)
        {
            string[] s_parageneric = new string[1];
            // DateTime values are converted by the inherited DateTime2String helper rather than by
            // ToString. This keeps the same text form as copydatetime.
            s_parageneric[0] = DateTime2String(p__datetime);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_datetimereturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new datetimereturninoutreturn(returnBO);
        } // datetimereturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.stringreturninout - Sets and returns string value
        /// </summary>
        /// <param name="p__string">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_string</b> is of Galdera type <b>string</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: string</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public stringreturninoutreturn stringreturninout(System.String p__string)
        {
            string[] s_parageneric = new string[1];
            // The string is forwarded unchanged, including null.
            s_parageneric[0] = p__string;
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_stringreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new stringreturninoutreturn(returnBO);
        } // stringreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copydate - Copies date value
        /// </summary>
        /// <param name="p_date1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>date1</b> is of Galdera type <b>date</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: date</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copydatereturn copydate(System.String p_date1)
        {
            string[] s_parageneric = new string[1];
            // As in datereturninout, the date string is forwarded without conversion.
            s_parageneric[0] = p_date1;
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copydate, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copydatereturn(returnBO);
        } // copydate

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.booleanreturninout - Sets and returns boolean value
        /// </summary>
        /// <param name="p__boolean">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_boolean</b> is of Galdera type <b>boolean</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: boolean</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public booleanreturninoutreturn booleanreturninout(System.Boolean p__boolean)
        {
            string[] s_parageneric = new string[1];
            // This uses the same "1"/"0" boolean encoding as copyboolean. Any change here must be
            // made in both places.
            s_parageneric[0] = p__boolean ? "1" : "0";
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_booleanreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new booleanreturninoutreturn(returnBO);
        } // booleanreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.objectreturninout - Copies testobject value
        /// </summary>
        /// <param name="p_testobject">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>testobject</b> is of Galdera type <b>testobject</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: testobject</item>
        /// <item>Galdera referenced type: testobject</item>
        /// </list>
        /// </param>
        public objectreturninoutreturn objectreturninout(testobject p_testobject)
        {
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[1];
            // The test object is sent as a business object. Its parameter is declared Byvalueinout
            // in the spec.
            in_paraarray[0] = p_testobject;
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_objectreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new objectreturninoutreturn(returnBO);
        } // objectreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.receivingarraystruct - Returns an array of arr_struct_out structures
        /// </summary>
        /// <param name="p_nr_records">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>nr_records</b> is of Galdera type <b>i4</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: i4</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public receivingarraystructreturn receivingarraystruct(System.Int32 p_nr_records)
        {
            string[] s_parageneric = new string[1];
            // Only the record count is sent. The structures come back in the reply wrapper.
            s_parageneric[0] = p_nr_records.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_receivingarraystruct, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new receivingarraystructreturn(returnBO);
        } // receivingarraystruct

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copydatetime - Copies datetime value
        /// </summary>
        /// <param name="p_datetime1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>datetime1</b> is of Galdera type <b>dateTime</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: dateTime</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copydatetimereturn copydatetime(System.DateTime p_datetime1)
        {
            string[] s_parageneric = new string[1];
            // The DateTime value uses the same conversion as datetimereturninout.
            s_parageneric[0] = DateTime2String(p_datetime1);
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copydatetime, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new copydatetimereturn(returnBO);
        } // copydatetime

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.intreturninout - Sets and returns int value
        /// </summary>
        /// <param name="p__int">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>_int</b> is of Galdera type <b>int</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byvalueinout</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: int</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public intreturninoutreturn intreturninout(System.Int32 p__int)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p__int.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_intreturninout, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new intreturninoutreturn(returnBO);
        } // intreturninout

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.nofunc
        /// </summary>
        public nofuncreturn nofunc()
        {
            // No arguments are sent, so both arrays are empty.
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_nofunc, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new nofuncreturn(returnBO);
        } // nofunc

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.sendingarraystruct - Returns the sum of the element value fields
        /// </summary>
        /// <param name="p_arr_struct_in">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>arr_struct_in</b> is of Galdera type <b>arr_struct_in</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: arr_struct_in</item>
        /// <item>Galdera referenced type: arr_struct_in</item>
        /// </list>
        /// </param>
        public sendingarraystructreturn sendingarraystruct(arr_struct_in p_arr_struct_in)
        {
            string[] s_parageneric = new string[0];
            BusinessObject[] in_paraarray = new BusinessObject[1];
            // The input array structure is sent as a business object with Byaccess scope.
            in_paraarray[0] = p_arr_struct_in;
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_sendingarraystruct, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            return new sendingarraystructreturn(returnBO);
        } // sendingarraystruct

        /// <summary>
        /// This is a generated method that calls the Galdera function 
        /// basicTypeManager.copyIntWithoutScope - Copies int value
        /// </summary>
        /// <param name="p_int1">
        /// <para style="padding-top:15px;"><p class="title">The Galdera 'parameter' <b>int1</b> is of Galdera type <b>int</b>.</p></para>
        /// <list type="bullet">
        /// <item>Galdera scope: byaccess</item>
        /// <item>Galdera dimension: 0</item>
        /// <item>Galdera type: int</item>
        /// <item>Galdera referenced type: #N/A</item>
        /// </list>
        /// </param>
        public copyintreturn copyIntWithoutScope(System.Int32 p_int1)
        {
            string[] s_parageneric = new string[1];
            s_parageneric[0] = p_int1.ToString();
            BusinessObject[] in_paraarray = new BusinessObject[0];
            BusinessObject returnBO = galderaDllCallBusinessObject(s_bdc_copyIntWithoutScope, s_parageneric, in_paraarray);

            if (returnBO == null)
                return null;
            // The reply is wrapped in copyintreturn, the same wrapper copyint uses, because both
            // specs map to that type.
            return new copyintreturn(returnBO);
        } // copyIntWithoutScope

        /// <summary>
        /// This is an auto generated method that gets all exposed Galdera business object types.
        /// </summary>
        protected override System.Type[] getBusinessObjectTypes()
        {
            // Every return wrapper is initialized before the type list is returned. A wrapper
            // added to the static array also needs its initializeClass call here.
            datatypestestinoutreturn.initializeClass();
            charreturninoutreturn.initializeClass();
            objectreturninoutreturn.initializeClass();
            floatreturninoutreturn.initializeClass();
            intreturninoutreturn.initializeClass();
            copydatetimereturn.initializeClass();
            receivingarraystructreturn.initializeClass();
            doublereturninoutreturn.initializeClass();
            dllexitreturn.initializeClass();
            copybooleanreturn.initializeClass();
            datereturninoutreturn.initializeClass();
            bytereturninoutreturn.initializeClass();
            copystringreturn.initializeClass();
            copyfloatreturn.initializeClass();
            copydoublereturn.initializeClass();
            copycharreturn.initializeClass();
            booleanreturninoutreturn.initializeClass();
            copybytereturn.initializeClass();
            copyshortreturn.initializeClass();
            copyarraystructreturn.initializeClass();
            shortreturninoutreturn.initializeClass();
            longreturninoutreturn.initializeClass();
            stringreturninoutreturn.initializeClass();
            sendingarraystructreturn.initializeClass();
            copyintreturn.initializeClass();
            copylongreturn.initializeClass();
            datetimereturninoutreturn.initializeClass();
            copydatereturn.initializeClass();
            noargsreturn.initializeClass();
            nofuncreturn.initializeClass();

            // This returns the array built once in the static constructor. Callers share that
            // instance.
            return s_businessObjectTypes;
        } // getBusinessObjectTypes

        /// <summary>
        /// This is an auto generated static constructor of class basicTypeManager.
        /// </summary>
        static basicTypeManager()
        {
            // Type.GetType with a namespace-qualified name only searches the executing assembly
            // and mscorlib, and it returns null when the type is not found. These return types
            // must therefore live in this assembly. The order of this list matches the order of
            // the initializeClass calls in getBusinessObjectTypes.
            s_businessObjectTypes = new System.Type[] {
                                                          Type.GetType("RegressionTest.Typesafe.datatypestestinoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.charreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.objectreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.floatreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.intreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copydatetimereturn"),
                                                          Type.GetType("RegressionTest.Typesafe.receivingarraystructreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.doublereturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.dllexitreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copybooleanreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.datereturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.bytereturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copystringreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copyfloatreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copydoublereturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copycharreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.booleanreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copybytereturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copyshortreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copyarraystructreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.shortreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.longreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.stringreturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.sendingarraystructreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copyintreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copylongreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.datetimereturninoutreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.copydatereturn"),
                                                          Type.GetType("RegressionTest.Typesafe.noargsreturn"),
                                                          Type.GetType("RegressionTest.Typesafe.nofuncreturn"),
                                                      };

            // One local array variable is reused for every spec. Each block assigns a new array
            // before calling setParameters, so the specs do not share a parameter list.
            GalderaDllCallParameterSpec[] param;
            // copybyte
            s_bdc_copybyte = new GalderaDllCallSpec(@"otmboab3server", @"copybyte", "i4", null, Type.GetType("RegressionTest.Typesafe.copybytereturn"));
            // The spec lists two parameters, but copybyte supplies a value only for byte1. The
            // Byreference entry byte2 gets no value from the caller.
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"byte1", "i1", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"byte2", "i1", null);
            s_bdc_copybyte.setParameters(param);

            // shortreturninout
            s_bdc_shortreturninout = new GalderaDllCallSpec(@"otmboab3server", @"shortreturninout", "i2", null, Type.GetType("RegressionTest.Typesafe.shortreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            // The same parameter carries the value in and out, hence a single entry with
            // Byvalueinout scope.
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_short", "i2", null);
            s_bdc_shortreturninout.setParameters(param);

            // copyarraystruct
            s_bdc_copyarraystruct = new GalderaDllCallSpec(@"otmboab3server", @"copyarraystruct", "i4", null, Type.GetType("RegressionTest.Typesafe.copyarraystructreturn"));
            param = new GalderaDllCallParameterSpec[2];
            // The first argument is true for structure and object parameters and false for basic
            // types. In this call it is true because arr_struct1 is sent as a business object in
            // in_paraarray rather than as a string.
            param[0] = new GalderaDllCallParameterSpec(true, ScopeValue.Byaccess, @"arr_struct1", "arr_struct1", null);
            param[1] = new GalderaDllCallParameterSpec(true, ScopeValue.Byreference, @"arr_struct2", "arr_struct2", null);
            s_bdc_copyarraystruct.setParameters(param);

            // floatreturninout
            s_bdc_floatreturninout = new GalderaDllCallSpec(@"otmboab3server", @"floatreturninout", "r4", null, Type.GetType("RegressionTest.Typesafe.floatreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_float", "r4", null);
            s_bdc_floatreturninout.setParameters(param);

            // datereturninout
            s_bdc_datereturninout = new GalderaDllCallSpec(@"otmboab3server", @"datereturninout", "date", null, Type.GetType("RegressionTest.Typesafe.datereturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_date", "date", null);
            s_bdc_datereturninout.setParameters(param);

            // longreturninout
            s_bdc_longreturninout = new GalderaDllCallSpec(@"otmboab3server", @"longreturninout", "i4", null, Type.GetType("RegressionTest.Typesafe.longreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_long", "i4", null);
            s_bdc_longreturninout.setParameters(param);

            // noargs
            s_bdc_noargs = new GalderaDllCallSpec(@"otmboab3server", @"noargs", null, null, Type.GetType("RegressionTest.Typesafe.noargsreturn"));
            // Functions without arguments register a null parameter list and a null return type.
            // The matching client methods send empty arrays.
            s_bdc_noargs.setParameters(null);

            // copystring
            s_bdc_copystring = new GalderaDllCallSpec(@"otmboab3server", @"copystring", "i4", null, Type.GetType("RegressionTest.Typesafe.copystringreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"string1", "string", null);
            // string2 is the only parameter of copystring that carries a fifth constructor
            // argument.
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"string2", "string", "120");
            s_bdc_copystring.setParameters(param);

            // copylong
            s_bdc_copylong = new GalderaDllCallSpec(@"otmboab3server", @"copylong", "i4", null, Type.GetType("RegressionTest.Typesafe.copylongreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"long1", "i4", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"long2", "i4", null);
            s_bdc_copylong.setParameters(param);

            // doublereturninout
            s_bdc_doublereturninout = new GalderaDllCallSpec(@"otmboab3server", @"doublereturninout", "r8", null, Type.GetType("RegressionTest.Typesafe.doublereturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_double", "r8", null);
            s_bdc_doublereturninout.setParameters(param);

            // copyint
            s_bdc_copyint = new GalderaDllCallSpec(@"otmboab3server", @"copyint", "i4", null, Type.GetType("RegressionTest.Typesafe.copyintreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"int1", "int", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"int2", "int", null);
            s_bdc_copyint.setParameters(param);

            // copyfloat
            s_bdc_copyfloat = new GalderaDllCallSpec(@"otmboab3server", @"copyfloat", "i4", null, Type.GetType("RegressionTest.Typesafe.copyfloatreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"float1", "r4", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"float2", "r4", null);
            s_bdc_copyfloat.setParameters(param);

            // charreturninout
            s_bdc_charreturninout = new GalderaDllCallSpec(@"otmboab3server", @"charreturninout", "char", null, Type.GetType("RegressionTest.Typesafe.charreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_char", "char", null);
            s_bdc_charreturninout.setParameters(param);

            // copyboolean
            s_bdc_copyboolean = new GalderaDllCallSpec(@"otmboab3server", @"copyboolean", "i4", null, Type.GetType("RegressionTest.Typesafe.copybooleanreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"boolean1", "boolean", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"boolean2", "boolean", null);
            s_bdc_copyboolean.setParameters(param);

            // copychar
            s_bdc_copychar = new GalderaDllCallSpec(@"otmboab3server", @"copychar", "i4", null, Type.GetType("RegressionTest.Typesafe.copycharreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"char1", "char", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"char2", "char", null);
            s_bdc_copychar.setParameters(param);

            // datatypestestinout
            s_bdc_datatypestestinout = new GalderaDllCallSpec(@"otmboab3server", @"datatypestestinout", "i4", null, Type.GetType("RegressionTest.Typesafe.datatypestestinoutreturn"));
            param = new GalderaDllCallParameterSpec[2];
            // Both datatypestest parameters are flagged as structures. Only the first one is
            // supplied by the caller.
            param[0] = new GalderaDllCallParameterSpec(true, ScopeValue.Byaccess, @"datatypestest", "datatypestest", null);
            param[1] = new GalderaDllCallParameterSpec(true, ScopeValue.Byreference, @"datatypestest2", "datatypestest2", null);
            s_bdc_datatypestestinout.setParameters(param);

            // bytereturninout
            s_bdc_bytereturninout = new GalderaDllCallSpec(@"otmboab3server", @"bytereturninout", "i1", null, Type.GetType("RegressionTest.Typesafe.bytereturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_byte", "i1", null);
            s_bdc_bytereturninout.setParameters(param);

            // dllexit
            s_bdc_dllexit = new GalderaDllCallSpec(@"otmboab3server", @"dllexit", null, null, Type.GetType("RegressionTest.Typesafe.dllexitreturn"));
            // dllexit registers no parameters and no return type, the same as noargs.
            s_bdc_dllexit.setParameters(null);

            // copydouble
            s_bdc_copydouble = new GalderaDllCallSpec(@"otmboab3server", @"copydouble", "i4", null, Type.GetType("RegressionTest.Typesafe.copydoublereturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"double1", "r8", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"double2", "r8", null);
            s_bdc_copydouble.setParameters(param);

            // copyshort
            s_bdc_copyshort = new GalderaDllCallSpec(@"otmboab3server", @"copyshort", "i4", null, Type.GetType("RegressionTest.Typesafe.copyshortreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"short1", "i2", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"short2", "i2", null);
            s_bdc_copyshort.setParameters(param);

            // datetimereturninout
            s_bdc_datetimereturninout = new GalderaDllCallSpec(@"otmboab3server", @"datetimereturninout", "dateTime", null, Type.GetType("RegressionTest.Typesafe.datetimereturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_datetime", "dateTime", null);
            s_bdc_datetimereturninout.setParameters(param);

            // stringreturninout
            s_bdc_stringreturninout = new GalderaDllCallSpec(@"otmboab3server", @"stringreturninout", "string", null, Type.GetType("RegressionTest.Typesafe.stringreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            // _string carries a fifth constructor argument, like string2 in copystring.
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_string", "string", "70");
            s_bdc_stringreturninout.setParameters(param);

            // copydate
            s_bdc_copydate = new GalderaDllCallSpec(@"otmboab3server", @"copydate", "i4", null, Type.GetType("RegressionTest.Typesafe.copydatereturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"date1", "date", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"date2", "date", null);
            s_bdc_copydate.setParameters(param);

            // booleanreturninout
            s_bdc_booleanreturninout = new GalderaDllCallSpec(@"otmboab3server", @"booleanreturninout", "boolean", null, Type.GetType("RegressionTest.Typesafe.booleanreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_boolean", "boolean", null);
            s_bdc_booleanreturninout.setParameters(param);

            // objectreturninout
            s_bdc_objectreturninout = new GalderaDllCallSpec(@"otmboab3server", @"objectreturninout", null, "elements", Type.GetType("RegressionTest.Typesafe.objectreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(true, ScopeValue.Byvalueinout, @"testobject", "testobject", null);
            s_bdc_objectreturninout.setParameters(param);

            // receivingarraystruct
            s_bdc_receivingarraystruct = new GalderaDllCallSpec(@"otmboab3server", @"receivingarraystruct", "i4", null, Type.GetType("RegressionTest.Typesafe.receivingarraystructreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"nr_records", "i4", null);
            // arr_struct_out is flagged true like other structure parameters, but no business
            // object is passed for it. receivingarraystruct sends only nr_records as a string.
            param[1] = new GalderaDllCallParameterSpec(true, ScopeValue.Byreference, @"arr_struct_out", "arr_struct_out", null);
            s_bdc_receivingarraystruct.setParameters(param);

            // copydatetime
            s_bdc_copydatetime = new GalderaDllCallSpec(@"otmboab3server", @"copydatetime", "i4", null, Type.GetType("RegressionTest.Typesafe.copydatetimereturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"datetime1", "dateTime", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"datetime2", "dateTime", null);
            s_bdc_copydatetime.setParameters(param);

            // intreturninout
            s_bdc_intreturninout = new GalderaDllCallSpec(@"otmboab3server", @"intreturninout", "int", null, Type.GetType("RegressionTest.Typesafe.intreturninoutreturn"));
            param = new GalderaDllCallParameterSpec[1];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byvalueinout, @"_int", "int", null);
            s_bdc_intreturninout.setParameters(param);

            // nofunc
            s_bdc_nofunc = new GalderaDllCallSpec(@"otmboab3server", @"nofunc", null, null, Type.GetType("RegressionTest.Typesafe.nofuncreturn"));
            // nofunc is set up the same way as noargs: no parameters and no return type.
            s_bdc_nofunc.setParameters(null);

            // sendingarraystruct
            s_bdc_sendingarraystruct = new GalderaDllCallSpec(@"otmboab3server", @"sendingarraystruct", "i4", null, Type.GetType("RegressionTest.Typesafe.sendingarraystructreturn"));
            param = new GalderaDllCallParameterSpec[1];
            // This spec has a single parameter, so no Byreference output is declared.
            param[0] = new GalderaDllCallParameterSpec(true, ScopeValue.Byaccess, @"arr_struct_in", "arr_struct_in", null);
            s_bdc_sendingarraystruct.setParameters(param);

            // copyIntWithoutScope
            s_bdc_copyIntWithoutScope = new GalderaDllCallSpec(@"otmboab3server", @"copyint", "i4", null, Type.GetType("RegressionTest.Typesafe.copyintreturn"));
            param = new GalderaDllCallParameterSpec[2];
            param[0] = new GalderaDllCallParameterSpec(false, ScopeValue.Byaccess, @"int1", "int", null);
            param[1] = new GalderaDllCallParameterSpec(false, ScopeValue.Byreference, @"int2", "int", null);
            s_bdc_copyIntWithoutScope.setParameters(param);

            #region _GALDERA_STATIC_CONSTRUCTOR
            #endregion _GALDERA_STATIC_CONSTRUCTOR
        } // basicTypeManager
    } // class
} // namespace
#pragma warning restore 1591
