using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;
using TYPE = System.Type;

namespace com.galdera.erp.error
{
	/// <summary>
	/// Document whose only member is a repeated list of GalderaErrorStructure child objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GalderaErrorDoc : BusinessObject
	{

		public static String _TAG_NAME = "GalderaErrorDoc";

		private static string _TYPE_NAME = TYPE.GetType("com.galdera.erp.error.GalderaErrorDoc").AssemblyQualifiedName;

		private static String TAG_GalderaErrorStructure = "GalderaErrorStructure";

		private static int m_GalderaErrorStructure = 0;

		/// <summary>
		/// The member index, vector index and child-type index are all 0 because this type has a
		/// single member, a single vector and a single child type.
		/// </summary>
		private static int v_GalderaErrorStructure = 0;

		private static int c_GalderaErrorStructure = 0;

		private static int s_memberCount = 1;

		private static int s_vectorCount = 1;

		private static int s_typeCount = 1;

		/// <summary>
		/// Calls GalderaErrorStructure.initializeClass while this class's statics initialize, which
		/// runs that type's static setup before this one registers its dependency on it.
		/// </summary>
		private static TYPE[] s_typeElements = new TYPE[]{GalderaErrorStructure.initializeClass()};

		public GalderaErrorDoc() : 
				base(_TYPE_NAME)
		{
		}

		public GalderaErrorDoc(BusinessObject bo) : 
				base(bo)
		{
		}

		public int sizeGalderaErrorStructure()
		{
			return sizeVectorElements(v_GalderaErrorStructure);
		}

		public GalderaErrorStructure getGalderaErrorStructureAt(int index)
		{
			// Wraps the stored element in a new GalderaErrorStructure each call, so two calls for
			// one index return distinct wrapper objects.
			return new GalderaErrorStructure(getMemberBusinessElementAt(v_GalderaErrorStructure, index));
		}

		public void addGalderaErrorStructure(GalderaErrorStructure p_GalderaErrorStructure)
		{
			addMemberBusinessElement(m_GalderaErrorStructure, p_GalderaErrorStructure, v_GalderaErrorStructure);
		}

		public void setGalderaErrorStructureAt(GalderaErrorStructure p_GalderaErrorStructure, int index)
		{
			setMemberBusinessElementAt(m_GalderaErrorStructure, p_GalderaErrorStructure, v_GalderaErrorStructure, index);
		}

		public void insertGalderaErrorStructureAt(GalderaErrorStructure p_GalderaErrorStructure, int index)
		{
			insertMemberBusinessElementAt(m_GalderaErrorStructure, p_GalderaErrorStructure, v_GalderaErrorStructure, index);
		}

		public void removeAllGalderaErrorStructure()
		{
			removeAllMemberBusinessElement(m_GalderaErrorStructure, v_GalderaErrorStructure);
		}

		public void removeGalderaErrorStructureAt(int index)
		{
			// The string names the vector for the runtime; it must match the field name
			// v_GalderaErrorStructure.
			removeMemberBusinessElementAt(m_GalderaErrorStructure, v_GalderaErrorStructure, index, "v_GalderaErrorStructure");
		}

		public bool removeGalderaErrorStructure(GalderaErrorStructure p_GalderaErrorStructure)
		{
			return removeMemberBusinessElement(m_GalderaErrorStructure, p_GalderaErrorStructure, v_GalderaErrorStructure, "v_GalderaErrorStructure");
		}

		public static TYPE initializeClass()
		{
			return TYPE.GetType(_TYPE_NAME);
		}

		static GalderaErrorDoc()
		{
			setNames(TYPE.GetType(_TYPE_NAME), new String[]{_TAG_NAME, "GalderaErrorDoc"});

			setDependencies(TYPE.GetType(_TYPE_NAME), s_typeElements);

			// The final true differs from the scalar-only types here; this is the only type shown
			// passing it.
			initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, true);


			// The last argument, c_GalderaErrorStructure, points the tag at entry 0 of
			// s_typeElements so parsed children become GalderaErrorStructure.
			registerTagName(_TYPE_NAME, TAG_GalderaErrorStructure, m_GalderaErrorStructure, v_GalderaErrorStructure, c_GalderaErrorStructure);
		}
	}
}
