/*
 * Test endpoints that log each call's signature to the console and then return values a caller can
 * check. The copy methods assign their input to an out parameter; most return 0,
 * datatypestestinout returns 1 and receivingarraystruct returns its count. The inout methods
 * change a ref or out argument and also return the result, so both paths can be compared.
 * Structured data arrives as XmlElement or XmlDocument; XML results are either deep clones or
 * elements built in a fresh XmlDocument. Only the instance field X carries state between calls,
 * through setX and getX; the static methods share nothing.
 */
using System;
using System.Xml;

public class otmboab3server
{
    /// <summary>
    /// Instance state, read and written only through the constructors, setX and getX; the static
    /// methods never touch it.
    /// </summary>
    private int X;
    public otmboab3server() {
        X = 0;
        Console.WriteLine("otmboab3server constructor()");
    }
    public otmboab3server(int i, string s) {
        X = i;
        Console.WriteLine("otmboab3server constructor(int, string) [" + i + ", " + s + "]");
    }
    public void setX(int i) {
		Console.WriteLine("otmboab3server setX(" + i + ")");
        X = i;
    }
	public int getX() {
		Console.WriteLine("otmboab3server " + X + " getX()");
		return X;
        }
    public static void noargs() {
        Console.WriteLine("Assembly otmboaserver, void noargs()");
        }
    public static int initializetest() {
        Console.WriteLine("Assembly otmboaserver, int initializetest()");
        return 0;
        }
    /// <summary>
    /// Copies by value, so b2 equals b1 and the result code is 0.
    /// </summary>
    public static int copybyte(sbyte b1, out sbyte b2) {
        Console.WriteLine("Assembly otmboaserver, int copybyte(sbyte b1, out sbyte b2)");
        b2 = b1;
        return 0;
        }
    public static sbyte bytereturninout(ref sbyte b) {
        Console.WriteLine("Assembly otmboaserver, sbyte bytereturninout(ref sbyte b)");
        // The product is computed as int and then narrowed, so in the default unchecked context it
        // wraps: b = 100 gives 200, stored as -56.
        b = (sbyte)(b * 2);
        return b;
        }
    public static int copychar(char c1, out char c2) {
        Console.WriteLine("Assembly otmboaserver, int copychar(char c1, out char c2)");
        c2 = c1;
        return 0;
        }
    public static char charreturninout(ref char c) {
        Console.WriteLine("Assembly otmboaserver, char charreturninout(ref char c)");
        // The incoming character is ignored; the caller always gets 'B' back in both the ref
        // argument and the return value.
        c = 'B';
        return c;
        }
    public static int copyint(int i1, out int i2) {
        Console.WriteLine("Assembly otmboaserver, int copyint(int i1, out int i2)");
        i2 = i1;
        return 0;
        }
    public static int intreturninout(ref int l) {
        Console.WriteLine("Assembly otmboaserver, int intreturninout(ref int l)");
        // In the default unchecked context this wraps: l = 1500000000 doubles to -1294967296.
        l = l * 2;
        return l;
        }
    public static int copyboolean(bool b1, out bool b2) {
        Console.WriteLine("Assembly otmboaserver, int copyboolean(bool b1, out bool b2)");
        b2 = b1;
        return 0;
        }
    public static bool booleanreturninout(ref bool b) {
        Console.WriteLine("Assembly otmboaserver, bool booleanreturninout(ref bool b)");
        // Negates the argument, so calling twice restores the original value.
        b = !b;
        return b;
        }
    public static int copystring(String s1, out String s2) {
        Console.WriteLine("Assembly otmboaserver, int copystring(String s1, out String s2)");
        s2 = s1;
        return 0;
        }
    /// <summary>
    /// The parameter is out, so the caller's string is never read; the same literal is both
    /// assigned and returned.
    /// </summary>
    public static String stringreturninout(out String s) {
        Console.WriteLine("Assembly otmboaserver, String stringreturninout(out String s)");
        s = "The string from the server";
        return s;
        }
    public static int copydouble(double d1, out double d2) {
        Console.WriteLine("Assembly otmboaserver, int copydouble(double d1, out double d2)");
        d2 = d1;
        return 0;
        }
    public static double doublereturninout(ref double d) {
        Console.WriteLine("Assembly otmboaserver, double doublereturninout(ref double d)");
        // Doubling a finite double near its maximum gives positive infinity, and NaN stays NaN.
        d = d * 2;
        return d;
        }
    public static int copyfloat(float d1, out float d2) {
        Console.WriteLine("Assembly otmboaserver, int copyfloat(float d1, out float d2)");
        d2 = d1;
        return 0;
        }
    public static float floatreturninout(ref float f) {
        Console.WriteLine("Assembly otmboaserver, float floatreturninout(ref float f)");
        f = f * 2;
        return f;
        }
    public static int copyshort(short d1, out short d2) {
        Console.WriteLine("Assembly otmboaserver, int copyshort(short d1, out short d2)");
        d2 = d1;
        return 0;
        }
    public static short shortreturninout(ref short s) {
        Console.WriteLine("Assembly otmboaserver, short shortreturninout(ref short s)");
        // Narrowing cast as with sbyte: s = 20000 gives 40000, stored as -25536.
        s = (short)(s * 2);
        return s;
        }
    public static int copylong(int l1, out int l2) {
        Console.WriteLine("Assembly otmboaserver, int copylong(int l1, out int l2)");
        l2 = l1;
        return 0;
        }
    public static int longreturninout(ref int l) {
        Console.WriteLine("Assembly otmboaserver, int longreturninout(ref int l)");
        l = l * 2;
        return l;
        }
    public static int copydate(String b1, out String b2) {
        Console.WriteLine("Assembly otmboaserver, int copydate(String b1, out String b2)");
        b2 = b1;
        return 0;
        }
    /// <summary>
    /// The ref string is returned unchanged and the argument is not modified.
    /// </summary>
    public static String datereturninout(ref String d) {
        Console.WriteLine("Assembly otmboaserver, String datereturninout(ref String d)");
        return d;
        }
    public static int copydatetime(DateTime b1, out DateTime b2) {
        Console.WriteLine("Assembly otmboaserver, int copydatetime(System.DateTime b1, out System.DateTime b2)");
        b2 = b1;
        return 0;
        }
    public static DateTime datetimereturninout(ref DateTime d) {
        Console.WriteLine("Assembly otmboaserver, DateTime datetimereturninout(ref DateTime  d)");
        return d;
        }
    public static void dllexit() {
        Console.WriteLine("Assembly otmboaserver, void dllexit() ");
        // Ends every call with an exception, so the caller only sees the failure path.
        throw new System.Exception ("This method should exit the server");
        }
    public static void throwingException() {
        Console.WriteLine("Assembly otmboaserver, void throwingException() ");
        throw new System.Exception ("This exception is thrown by the function 'throwingException()'");
        }
    public static int copynode(XmlDocument n1, out XmlDocument n2) {
        Console.WriteLine("Assembly otmboaserver, int copynode(XmlDocument n1, out XmlDocument n2)");
        // Only the reference is copied, so n1 and n2 are the same document and a change through
        // one shows through the other.
        n2 = n1;
        return 0;
        }
    /// <summary>
    /// The incoming document is not read; the ref argument is replaced by a newly parsed document,
    /// and the return value is that same object.
    /// </summary>
    public static XmlDocument nodereturninout(ref XmlDocument n1) {
        Console.WriteLine("Assembly otmboaserver, XmlDocument nodereturninout(ref XmlDocument n1)");
        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<TestNode1><TAG1>Value1</TAG1><TAG2>Value2</TAG2><TAG3>Value3</TAG3></TestNode1>");
        n1 = doc;
        return doc;
        }
    public static int copybin(byte[] b1, out byte[] b2) {
        Console.WriteLine("Assembly otmboaserver, int copybin(byte[] b1, out byte[] b2)");
        // Reference copy, so b1 and b2 share one array and edits to it are visible through both.
        b2 = b1;
        return 0;
        }
    public static byte[] binreturninout(ref byte[] b1) {
        Console.WriteLine("Assembly otmboaserver, byte[] binreturninout(ref byte[] b1)");
        return b1;
        }
    /// <summary>
    /// Structures arrive as the element of the business object; the copy is a deep clone.
    /// </summary>
    public static int copyarraystruct(XmlElement a1, out XmlElement a2) {
        Console.WriteLine("Assembly otmboaserver, int copyarraystruct(XmlElement a1, out XmlElement a2)");
        // The clone has no parent but keeps a1's owner document, so it can be appended there
        // without importing.
        a2 = (XmlElement)a1.CloneNode(true);
        return 0;
        }
    /// <summary>
    /// Returns the sum of the _long1_ fields of the records sent.
    /// </summary>
    public static int sendingarraystruct(XmlElement a) {
        Console.WriteLine("Assembly otmboaserver, int sendingarraystruct(XmlElement a)");
        int sum = 0;
        // GetElementsByTagName searches all descendants, so _long1_ elements at any depth are
        // summed. int.Parse throws on non-numeric text, and the sum wraps on overflow in the
        // default unchecked context.
        foreach (XmlElement s in a.GetElementsByTagName("_long1_"))
            sum += int.Parse(s.InnerText);
        return sum;
        }
    /// <summary>
    /// Builds n records in a new document and returns n; for n = 0 or less the element stays empty
    /// and n is still returned.
    /// </summary>
    public static int receivingarraystruct(int n, out XmlElement a) {
        Console.WriteLine("Assembly otmboaserver, int receivingarraystruct(int n, out XmlElement a)");
        XmlDocument doc = new XmlDocument();
        // The element belongs to doc but is never appended to it, so it is handed back as a
        // detached node.
        a = doc.CreateElement("arr_struct_out");
        for (int i = 1; i <= n; i++) {
            XmlElement s = (XmlElement)a.AppendChild(doc.CreateElement("_struct"));
            s.AppendChild(doc.CreateElement("_long1_")).InnerText = i.ToString();
            s.AppendChild(doc.CreateElement("_string1_")).InnerText = "123456789012345678901234567890";
            // Dates are built from the index, so n = 2 gives "1-09-01" and "2-09-01".
            s.AppendChild(doc.CreateElement("_date1_")).InnerText = i + "-09-01";
            s.AppendChild(doc.CreateElement("_long2_")).InnerText = i.ToString();
            s.AppendChild(doc.CreateElement("_string2_")).InnerText = "123456789012345678901234567890";
            s.AppendChild(doc.CreateElement("_date2_")).InnerText = i + "-09-01";
            }
        return n;
        }
    /// <summary>
    /// Copies every element and attribute that was set; absent ones stay absent. Returns 1.
    /// </summary>
    public static int datatypestestinout(XmlElement d1, out XmlElement d2) {
        Console.WriteLine("Assembly otmboaserver, int datatypestestinout(XmlElement d1, out XmlElement d2)");
        // A deep clone, so the returned element keeps d1's children and attributes and can be
        // changed without affecting d1.
        d2 = (XmlElement)d1.CloneNode(true);
        return 1;
        }
    /// <summary>
    /// The object comes back with its value doubled; the returned object holds a testobject named
    /// "copy of " + name with the value as it was sent.
    /// </summary>
    public static XmlElement objectreturninout(ref XmlElement o) {
        Console.WriteLine("Assembly otmboaserver, XmlElement objectreturninout(ref XmlElement o)");
        XmlDocument doc = new XmlDocument();
        XmlElement ret = doc.CreateElement("objectreturninout");
        // ImportNode copies o into the new document before its value is doubled. That ordering is
        // what keeps the sent value in the copy.
        XmlElement copy = (XmlElement)ret.AppendChild(doc.ImportNode(o, true));
        // Both o and the copy need "name" and "value" child elements; if one is missing, the
        // indexer gives null and this line or the next throws.
        copy["name"].InnerText = "copy of " + o["name"].InnerText;
        // Changes the caller's element in place, so the doubled value is seen through the ref
        // argument: value 21 becomes 42.
        o["value"].InnerText = (int.Parse(o["value"].InnerText) * 2).ToString();
        return ret;
        }
    public static int copy_xml_bin_bo(XmlElement b1, out XmlElement b2) {
        Console.WriteLine("Assembly otmboaserver, int copy_xml_bin_bo(XmlElement b1, out XmlElement b2)");
        // Deep clone, as in copyarraystruct, so b2 is independent of b1 but shares its owner
        // document.
        b2 = (XmlElement)b1.CloneNode(true);
        return 0;
        }
}
