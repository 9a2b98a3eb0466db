using System;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Xml;
using System.IO;

using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Editor.QcdDcdEditor.BOIDefinitionView
{
	/// <summary>
	/// A class for performing utility tasks on several specifications
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// Checks if the specified specification matches that
		/// 	of a specifier.
		/// </summary>
		/// <param name="aSpecifier">Specification to check</param>
		/// <returns>True if the specification is a valid specifier.
		/// False otherwise</returns>
		static public bool IsValidSpecifier (String aSpecifier) {
			// An empty string is rejected; a null argument would throw on IndexOfAny.
			if (aSpecifier == "") {
				return false;
			}

			if (aSpecifier.IndexOfAny (invalidChars) >= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks if the specification is a valid Galdera SQL query
		/// </summary>
		/// <param name="aQuery">The Galdera SQL Specification to check</param>
		/// <returns>True if the specification is a valid Galdera SQL query.
		/// False otherwise.</returns>
		static public bool IsCorrectQuery (String aQuery) {
			// The length check runs on the untrimmed text, so padding can let a too-short query
			// pass this test.
			if (aQuery.Length < "select * from".Length) {
				return false;
			}

			String theQuery = aQuery.Trim ().ToLower ();

			if (!theQuery.StartsWith ("select")) {
				return false;
			}

			// The search for "from" starts after "select *", so for "select * from t" it finds
			// index 9 and returns true.
			return theQuery.IndexOf ("from", "select *".Length) > 0;
		}

		/// <summary>
		/// Retreive all the parameters in the specified query
		/// </summary>
		/// <param name="theQuery">The SQL query to get the parameters from</param>
		/// <returns>A list of all the parameters specified in the query</returns>
		static public ICollection GetParametersFromQuery (String theQuery) {
			ArrayList parameters = new ArrayList ();

			String item;
			int startIndex = 0;
			int markerIndex;
			while ((markerIndex = theQuery.IndexOf (":", startIndex)) >= 0) {
				startIndex = markerIndex + 1;
				// IndexOfAny returns -1 when no separator follows, which makes length negative and
				// takes the rest of the string.
				int length = theQuery.IndexOfAny (separators, startIndex) - startIndex;

				if (length < 0) {
					item = theQuery.Substring (startIndex);
				} else {
					item = theQuery.Substring (startIndex, length);
					// Scanning resumes at the separator, so "a=:x,:y" yields x then y.
					startIndex = startIndex + length;
				}

				// A lone colon followed by a separator gives an empty name, which is skipped.
				if (!item.Equals ("")) {
					parameters.Add (item);
				}
			}

			return parameters;
		}

		/// <summary>
		/// Creates a concatenated version of the specified string, 
		/// without superflous whitespaces
		/// </summary>
		/// <param name="queryTxt">The string to reformat</param>
		/// <returns>The string with any superfluous whitespaces removed</returns>
		static public string PrintNicely (String queryTxt) {
			StringBuilder printable = new StringBuilder ();

			String query = queryTxt.Trim ();

			int startIndex = 0;
			int markerIndex;
			while ((markerIndex = query.IndexOfAny (whitespace, startIndex)) >= 0) {
				printable.Append (query.Substring (startIndex, markerIndex-startIndex) +" ");

				startIndex = markerIndex+1;

				// Skips each further whitespace character one at a time, so a run of any length
				// becomes one space.
				while ((markerIndex = query.IndexOfAny (whitespace, startIndex, 1)) >= 0) {
					startIndex = markerIndex+1;
				}
			}

			printable.Append (query.Substring (startIndex));

			return printable.ToString ();
		}

		static public string DatatypeTypeToString (DatatypeType aDataType) {
			switch (aDataType) {
				case DatatypeType.dateTimetz:
					return "dateTime.tz";
				case DatatypeType.timetz:
					return "time.tz";
				case DatatypeType.xmlnode:
					return "xml.node";
				case DatatypeType.binbase64:
					return "bin.base64";
				default:
					return aDataType.ToString ();
			}
		}

		static public DatatypeType StringToDatatypeType (string aDataType) {
			switch (aDataType) {
				case "dateTime.tz":
					return DatatypeType.dateTimetz;
				case "time.tz":
					return DatatypeType.timetz;
				case "xml.node":
					return DatatypeType.xmlnode;
				case "bin.base64":
					return DatatypeType.binbase64;
			}
			// Names without a dot map to the enum field of the same name; an unknown name makes
			// GetField return null and the call throw.
			FieldInfo descr = typeof (DatatypeType).GetField (aDataType);
			return (DatatypeType) descr.GetValue (null);
		}


		static public String SerializeXml (XmlNode xmlNode) {
			XmlTextWriter xmlWriter = null;
			try {
				StringWriter writer = new StringWriter ();
				xmlWriter = new XmlTextWriter (writer);

				xmlWriter.Formatting = Formatting.Indented;
				xmlNode.WriteTo (xmlWriter);

				StringBuilder theBuffer = writer.GetStringBuilder ();
				// The writer is closed before reading the buffer so all output is flushed into it.
				xmlWriter.Close ();
				xmlWriter = null;

				return theBuffer.ToString ();
			} catch (Exception e) {
				// Any failure is shown to the user and null is returned, so callers must allow for
				// null.
				ErrorDialog.Show (e.Message, null, System.Windows.Forms.MessageBoxIcon.Warning, e);
				return null;
			} finally {
				if (xmlWriter != null) {
					xmlWriter.Close ();
				}
			}
		}

		// Private members
		private static char[] invalidChars = {' ', '\t', '\r', '\n', ',', '{', '}', ':'};
		private static char[] whitespace = {' ', '\t', '\r', '\n'};
		private static char[] separators = invalidChars;

	}
}
