/*
 * Typed wrapper over a BusinessObject that holds six optional strings (update option, language and
 * four keywords) and one repeated list of text strings. Every accessor passes a member slot, a tag
 * and, for the list, a vector slot to base-class helpers; no data lives in this class. The static
 * constructor registers the names, the counts and then all seven tags, after the static field
 * initializers have run in textual order.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.erp.text
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class TextStruct : BusinessObject
	{

		public static String _TAG_NAME = "TextStruct";

		private static string _TYPE_NAME = TYPE.GetType("com.galdera.erp.text.TextStruct").AssemblyQualifiedName;

		/// <summary>
		/// Tags are short forms such as "uopt" and "kw1" that differ from the accessor names; the
		/// tag string, not the member name, is what registerTagName binds.
		/// </summary>
		private static String TAG_UpdateOption = "uopt";

		private static String TAG_Language = "lang";

		private static String TAG_KeyWord1 = "kw1";

		private static String TAG_KeyWord2 = "kw2";

		private static String TAG_KeyWord3 = "kw3";

		private static String TAG_KeyWord4 = "kw4";

		private static String TAG_Text = "text";

		private static int m_UpdateOption = 0;

		private static int m_Language = 1;

		private static int m_KeyWord1 = 2;

		private static int m_KeyWord2 = 3;

		private static int m_KeyWord3 = 4;

		private static int m_KeyWord4 = 5;

		/// <summary>
		/// The list sits at member slot 6 but at vector slot 0 (v_Text), because vector slots are
		/// counted only among repeated members.
		/// </summary>
		private static int m_Text = 6;

		private static int v_Text = 0;

		/// <summary>
		/// Seven members in slots 0 to 6, one of which is a vector, which gives s_vectorCount 1.
		/// </summary>
		private static int s_memberCount = 7;

		private static int s_vectorCount = 1;

		private static int s_typeCount = 0;

		/// <summary>
		/// Zero-length because every member holds strings and none is a child business object.
		/// </summary>
		private static TYPE[] s_typeElements = new TYPE[s_typeCount];

		public TextStruct() : 
				base(_TYPE_NAME)
		{
		}

		public TextStruct(BusinessObject bo) : 
				base(bo)
		{
		}

		public string getUpdateOption()
		{
			return (string) getPrimalMember(TypeCode.String, m_UpdateOption, null, true);
		}

		public bool hasUpdateOption()
		{
			return hasMember(m_UpdateOption);
		}

		public void setUpdateOption(string p_UpdateOption)
		{
			setPrimalMember(TypeCode.String, m_UpdateOption, p_UpdateOption, TAG_UpdateOption, true);
		}

		public string getLanguage()
		{
			return (string) getPrimalMember(TypeCode.String, m_Language, null, true);
		}

		public bool hasLanguage()
		{
			return hasMember(m_Language);
		}

		public void setLanguage(string p_Language)
		{
			setPrimalMember(TypeCode.String, m_Language, p_Language, TAG_Language, true);
		}

		public string getKeyWord1()
		{
			return (string) getPrimalMember(TypeCode.String, m_KeyWord1, null, true);
		}

		public bool hasKeyWord1()
		{
			return hasMember(m_KeyWord1);
		}

		public void setKeyWord1(string p_KeyWord1)
		{
			setPrimalMember(TypeCode.String, m_KeyWord1, p_KeyWord1, TAG_KeyWord1, true);
		}

		public string getKeyWord2()
		{
			return (string) getPrimalMember(TypeCode.String, m_KeyWord2, null, true);
		}

		public bool hasKeyWord2()
		{
			return hasMember(m_KeyWord2);
		}

		public void setKeyWord2(string p_KeyWord2)
		{
			setPrimalMember(TypeCode.String, m_KeyWord2, p_KeyWord2, TAG_KeyWord2, true);
		}

		public string getKeyWord3()
		{
			return (string) getPrimalMember(TypeCode.String, m_KeyWord3, null, true);
		}

		public bool hasKeyWord3()
		{
			return hasMember(m_KeyWord3);
		}

		public void setKeyWord3(string p_KeyWord3)
		{
			setPrimalMember(TypeCode.String, m_KeyWord3, p_KeyWord3, TAG_KeyWord3, true);
		}

		public string getKeyWord4()
		{
			return (string) getPrimalMember(TypeCode.String, m_KeyWord4, null, true);
		}

		public bool hasKeyWord4()
		{
			return hasMember(m_KeyWord4);
		}

		public void setKeyWord4(string p_KeyWord4)
		{
			setPrimalMember(TypeCode.String, m_KeyWord4, p_KeyWord4, TAG_KeyWord4, true);
		}

		public int sizeText()
		{
			return sizeVectorElements(v_Text);
		}

		public string getTextAt(int index)
		{
			// Reads by vector slot alone; only the mutators below also pass m_Text.
			return (string) getPrimalMemberAt(TypeCode.String, v_Text, index);
		}

		public void addText(string p_Text)
		{
			addPrimalMember(TypeCode.String, m_Text, p_Text, TAG_Text, v_Text);
		}

		public void setTextAt(string p_Text, int index)
		{
			setPrimalMemberAt(TypeCode.String, m_Text, p_Text, TAG_Text, v_Text, index);
		}

		public void insertTextAt(string p_Text, int index)
		{
			insertPrimalMemberAt(TypeCode.String, m_Text, p_Text, TAG_Text, v_Text, index);
		}

		public void removeAllText()
		{
			// Takes both m_Text and v_Text, while removeTextAt also needs the literal field name
			// "v_Text".
			removeAllMemberBusinessElement(m_Text, v_Text);
		}

		public void removeTextAt(int index)
		{
			// The literal must match the v_Text field name, so renaming one means renaming the
			// other.
			removeMemberBusinessElementAt(m_Text, v_Text, index, "v_Text");
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static TextStruct()
		{
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "TextStruct"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);


			// The six single members pass -1 as vector slot; only the text tag below passes
			// v_Text, which makes it the repeated one.
			registerTagName(_TYPE_NAME, TAG_UpdateOption, m_UpdateOption, -1, -1);
			registerTagName(_TYPE_NAME, TAG_Language, m_Language, -1, -1);
			registerTagName(_TYPE_NAME, TAG_KeyWord1, m_KeyWord1, -1, -1);
			registerTagName(_TYPE_NAME, TAG_KeyWord2, m_KeyWord2, -1, -1);
			registerTagName(_TYPE_NAME, TAG_KeyWord3, m_KeyWord3, -1, -1);
			registerTagName(_TYPE_NAME, TAG_KeyWord4, m_KeyWord4, -1, -1);
			registerTagName(_TYPE_NAME, TAG_Text, m_Text, v_Text, -1);
		}
	}
}
