// Stand-in for the business-object class of the OpenWorld runtime (OpenWorld.Adapter.Boi), written
// from its callers: the type registry the generated wrappers fill in their static constructors, the
// member, attribute, vector and nested-object storage shared by all wrappers of one object, and the
// conversion of objects to and from XML by tag.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using OpenWorld.Adapter.Boi.Servers;

namespace OpenWorld.Adapter.Boi
{
	/// <summary>One member registered by registerTagName.</summary>
	internal class BoMember
	{
		internal string tag;
		internal int m, v, c;
	}

	/// <summary>What a wrapper registers about its type, keyed by the assembly-qualified name.</summary>
	internal class BoTypeInfo
	{
		private static readonly Dictionary<string, BoTypeInfo> s_types = new Dictionary<string, BoTypeInfo>();

		internal string typeName;
		internal string tag;
		internal int slotCount, vectorCount;
		internal Type[] typeElements = new Type[0];
		internal bool readOnly;
		internal readonly List<BoMember> members = new List<BoMember>();
		internal readonly Dictionary<string, BoMember> byTag = new Dictionary<string, BoMember>();
		internal readonly Dictionary<int, BoMember> byIndex = new Dictionary<int, BoMember>();

		internal static BoTypeInfo get(string typeName, bool create)
		{
			lock (s_types)
			{
				BoTypeInfo info;
				if (!s_types.TryGetValue(typeName, out info) && create)
				{
					info = new BoTypeInfo();
					info.typeName = typeName;
					s_types[typeName] = info;
				}
				return info;
			}
		}

		/// <summary>The registered type; runs the wrapper's static constructor if it has not run yet.</summary>
		internal static BoTypeInfo of(string typeName)
		{
			BoTypeInfo info = get(typeName, false);
			if (info == null)
			{
				Type t = Type.GetType(typeName);
				if (t != null)
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				info = get(typeName, false);
			}
			if (info == null)
				throw new BoiException("Business object type '" + typeName + "' is not registered");
			return info;
		}

		internal static BoTypeInfo of(Type type)
		{
			return of(type.AssemblyQualifiedName);
		}

		internal BoTypeInfo elementType(BoMember member)
		{
			return of(typeElements[member.c]);
		}
	}

	/// <summary>The state of one object, shared by every wrapper built over it.</summary>
	internal class BoState
	{
		internal const int NEW = 0, CLEAN = 1, REMOVED = 2;

		internal readonly BoTypeInfo type;
		internal object[] slots;
		internal List<object>[] vectors;
		internal readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

		// unit of work: the manager holding the object, its status, its table row and the row's
		// values as last read from or written to the back end
		internal BusinessObjectManager manager;
		internal int status;
		internal string table;
		internal Dictionary<string, string> original;

		internal BoState(BoTypeInfo type)
		{
			this.type = type;
			slots = new object[type.slotCount];
			vectors = new List<object>[type.vectorCount];
		}

		internal object slot(int m)
		{
			return m < slots.Length ? slots[m] : null;
		}

		internal void setSlot(int m, object value)
		{
			if (m >= slots.Length)
				Array.Resize(ref slots, m + 1);
			slots[m] = value;
		}

		internal List<object> vector(int v)
		{
			if (v >= vectors.Length)
				Array.Resize(ref vectors, v + 1);
			if (vectors[v] == null)
				vectors[v] = new List<object>();
			return vectors[v];
		}

		/// <summary>Sets the member tagged <paramref name="tag"/> from a wire value: text, or an element for a nested object.</summary>
		internal void setFromWire(string tag, object value)
		{
			BoMember member;
			if (value == null || !type.byTag.TryGetValue(tag, out member))
				return;
			XmlElement element = value as XmlElement;
			if (member.c >= 0)
			{
				if (element == null)
					return;
				BoState nested = new BoState(type.elementType(member));
				nested.readXml(element);
				value = nested;
			}
			else if (element != null)
				value = wireText(element);
			if (member.v >= 0)
				vector(member.v).Add(value);
			else
				setSlot(member.m, value);
		}

		private static string wireText(XmlElement element)
		{
			foreach (XmlNode child in element.ChildNodes)
				if (child is XmlElement)
					return child.OuterXml;
			return element.InnerText;
		}

		/// <summary>Reads attributes and member elements by tag; tags the type does not know are skipped.</summary>
		internal void readXml(XmlElement element)
		{
			foreach (XmlAttribute attribute in element.Attributes)
				attributes[attribute.Name] = attribute.Value;
			foreach (XmlNode child in element.ChildNodes)
				if (child is XmlElement)
					setFromWire(child.Name, child);
		}

		/// <summary>The object as <c>&lt;name attr…&gt;&lt;memberTag&gt;…&lt;/memberTag&gt;…&lt;/name&gt;</c>.</summary>
		internal XmlElement toXml(XmlDocument doc, string name)
		{
			XmlElement element = doc.CreateElement(name);
			foreach (KeyValuePair<string, object> attribute in attributes)
				element.SetAttribute(attribute.Key, Wire.toWire(attribute.Value));
			foreach (BoMember member in type.members)
			{
				if (member.v >= 0)
				{
					if (member.v < vectors.Length && vectors[member.v] != null)
						foreach (object item in vectors[member.v])
							appendMember(doc, element, member.tag, item);
				}
				else
					appendMember(doc, element, member.tag, slot(member.m));
			}
			return element;
		}

		private static void appendMember(XmlDocument doc, XmlElement parent, string tag, object value)
		{
			if (value == null)
				return;
			BoState nested = value as BoState;
			if (nested != null)
				parent.AppendChild(nested.toXml(doc, tag));
			else
				parent.AppendChild(doc.CreateElement(tag)).InnerText = Wire.toWire(value);
		}

		/// <summary>The table row: the plain element members that are set, as wire text by tag.</summary>
		internal Dictionary<string, string> rowValues()
		{
			Dictionary<string, string> row = new Dictionary<string, string>();
			foreach (BoMember member in type.members)
			{
				object value = member.v < 0 && member.c < 0 ? slot(member.m) : null;
				if (value != null)
					row[member.tag] = Wire.toWire(value);
			}
			return row;
		}
	}

	/// <summary>
	/// Base of every generated wrapper. A wrapper built over another object shares its state, so
	/// changes through one wrapper show through all of them and through the manager holding it.
	/// </summary>
	public class BusinessObject
	{
		internal BoState m_state;

		public BusinessObject(string typeName)
		{
			m_state = new BoState(BoTypeInfo.of(typeName));
		}

		public BusinessObject(BusinessObject bo)
		{
			m_state = bo == null ? null : bo.m_state;
		}

		internal BusinessObject(BoState state)
		{
			m_state = state;
		}

		internal static BusinessObject wrap(object state)
		{
			return state == null ? null : new BusinessObject((BoState) state);
		}

		internal static BoState stateOf(BusinessObject bo)
		{
			return bo == null ? null : bo.m_state;
		}

		#region type registration
		public static Type initializeClass()
		{
			return typeof(BusinessObject);
		}

		protected static void setNames(Type type, string[] names)
		{
			BoTypeInfo.get(type.AssemblyQualifiedName, true).tag = names[0];
		}

		protected static void setDependencies(Type type, Type[] dependentTypes)
		{
		}

		protected static void initializeTypeInfo(string typeName, string tagName, int memberCount, int vectorCount, Type[] typeElements, bool readOnly)
		{
			BoTypeInfo info = BoTypeInfo.get(typeName, true);
			lock (info)
			{
				info.tag = tagName;
				info.slotCount = Math.Max(info.slotCount, memberCount);
				info.vectorCount = Math.Max(info.vectorCount, vectorCount);
				info.typeElements = typeElements ?? new Type[0];
				info.readOnly = readOnly;
			}
		}

		protected static void registerTagName(string typeName, string tag, int memberIndex, int vectorIndex, int typeElementIndex)
		{
			BoTypeInfo info = BoTypeInfo.get(typeName, true);
			lock (info)
			{
				BoMember member;
				if (!info.byIndex.TryGetValue(memberIndex, out member))
				{
					member = new BoMember();
					info.members.Add(member);
					info.members.Sort(delegate(BoMember a, BoMember b) { return a.m.CompareTo(b.m); });
				}
				member.tag = tag;
				member.m = memberIndex;
				member.v = vectorIndex;
				member.c = typeElementIndex;
				info.byIndex[memberIndex] = member;
				info.byTag[tag] = member;
				info.slotCount = Math.Max(info.slotCount, memberIndex + 1);
				info.vectorCount = Math.Max(info.vectorCount, vectorIndex + 1);
			}
		}
		#endregion

		#region primitive members and attributes
		protected object getPrimalMember(TypeCode type, int memberIndex, string attributeTag, bool isElement)
		{
			object value;
			if (isElement)
				value = m_state.slot(memberIndex);
			else
				m_state.attributes.TryGetValue(attributeTag, out value);
			return Wire.convert(value, type);
		}

		protected object getPrimalMember(TypeCode type, int memberIndex)
		{
			return getPrimalMember(type, memberIndex, null, true);
		}

		protected void setPrimalMember(TypeCode type, int memberIndex, object value, string tag, bool isElement)
		{
			if (isElement)
				m_state.setSlot(memberIndex, value);
			else if (value == null)
				m_state.attributes.Remove(tag);
			else
				m_state.attributes[tag] = value;
		}

		protected void setPrimalMember(TypeCode type, int memberIndex, object value, string tag)
		{
			setPrimalMember(type, memberIndex, value, tag, true);
		}

		protected bool hasMember(int memberIndex)
		{
			BoMember member;
			if (m_state.type.byIndex.TryGetValue(memberIndex, out member) && member.v >= 0)
				return sizeVectorElements(member.v) > 0;
			return m_state.slot(memberIndex) != null;
		}

		protected bool hasAttribute(string attributeTag)
		{
			return m_state.attributes.ContainsKey(attributeTag);
		}
		#endregion

		#region nested objects and vectors
		protected BusinessObject getMemberElement(int memberIndex)
		{
			return wrap(m_state.slot(memberIndex) as BoState);
		}

		protected void setMemberBusinessElement(int memberIndex, BusinessObject value)
		{
			m_state.setSlot(memberIndex, stateOf(value));
		}

		protected int sizeVectorElements(int vectorIndex)
		{
			return m_state.vector(vectorIndex).Count;
		}

		private object itemAt(int vectorIndex, int index)
		{
			List<object> vector = m_state.vector(vectorIndex);
			return index >= 0 && index < vector.Count ? vector[index] : null;
		}

		protected BusinessObject getMemberBusinessElementAt(int vectorIndex, int index)
		{
			return wrap(itemAt(vectorIndex, index));
		}

		protected void addMemberBusinessElement(int memberIndex, BusinessObject value, int vectorIndex)
		{
			m_state.vector(vectorIndex).Add(stateOf(value));
		}

		protected void setMemberBusinessElementAt(int memberIndex, BusinessObject value, int vectorIndex, int index)
		{
			m_state.vector(vectorIndex)[index] = stateOf(value);
		}

		protected void insertMemberBusinessElementAt(int memberIndex, BusinessObject value, int vectorIndex, int index)
		{
			m_state.vector(vectorIndex).Insert(index, stateOf(value));
		}

		protected void removeAllMemberBusinessElement(int memberIndex, int vectorIndex)
		{
			m_state.vector(vectorIndex).Clear();
		}

		protected void removeMemberBusinessElementAt(int memberIndex, int vectorIndex, int index, string vectorFieldName)
		{
			m_state.vector(vectorIndex).RemoveAt(index);
		}

		protected bool removeMemberBusinessElement(int memberIndex, BusinessObject value, int vectorIndex, string vectorFieldName)
		{
			return m_state.vector(vectorIndex).Remove(stateOf(value));
		}

		// Associated objects: rows of their own that the caller also adds to the manager; they
		// are kept in the same vector slots as owned parts.
		protected BusinessObject getMemberBusinessElementAtReference(int vectorIndex, int index)
		{
			return getMemberBusinessElementAt(vectorIndex, index);
		}

		protected void addMemberBusinessElementReference(int memberIndex, BusinessObject value, int vectorIndex)
		{
			addMemberBusinessElement(memberIndex, value, vectorIndex);
		}

		protected void setMemberBusinessElementAtReference(int memberIndex, BusinessObject value, int vectorIndex, int index)
		{
			setMemberBusinessElementAt(memberIndex, value, vectorIndex, index);
		}

		protected void insertMemberBusinessElementAtReference(int memberIndex, BusinessObject value, int vectorIndex, int index)
		{
			insertMemberBusinessElementAt(memberIndex, value, vectorIndex, index);
		}

		protected object getPrimalMemberAt(TypeCode type, int vectorIndex, int index)
		{
			return Wire.convert(itemAt(vectorIndex, index), type);
		}

		protected void addPrimalMember(TypeCode type, int memberIndex, object value, string tag, int vectorIndex)
		{
			m_state.vector(vectorIndex).Add(value);
		}

		protected void setPrimalMemberAt(TypeCode type, int memberIndex, object value, string tag, int vectorIndex, int index)
		{
			m_state.vector(vectorIndex)[index] = value;
		}

		protected void insertPrimalMemberAt(TypeCode type, int memberIndex, object value, string tag, int vectorIndex, int index)
		{
			m_state.vector(vectorIndex).Insert(index, value);
		}
		#endregion
	}
}
