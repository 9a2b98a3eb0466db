namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class arr_struct_out.
	/// Type-safe wrapper class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.arr_struct_out'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class arr_struct_out : BusinessObject
	{
		// Tag Constants
		public static string _TAG_NAME = "arr_struct_out";
		/// <summary>
		/// Resolved by assembly-qualified name for cross-assembly lookup.
		/// </summary>
		private static string _TYPE_NAME = typeof(arr_struct_out).AssemblyQualifiedName;
		/// <summary>
		/// The single tag names a repeated structure, not a scalar.
		/// </summary>
		private static string TAG__struct = "_struct";
		
		// Member Indices
		private static int m__struct = 0;
		
		// Vector Indices
		private static int v__struct = 0;
		
		// Cluster Indices
		// Inside Cluster: _struct
		private static int c__struct = 0;
		/// <summary>
		/// One member, which is also the one vector; m__struct, v__struct and c__struct are all 0
		/// and refer to the same element.
		/// </summary>
		private static int s_memberCount = 1;
		
		// Vector Indices
		private static int s_vectorCount = 1;
		
		// Type Indices
		private static int s_typeCount = 1;
		
		// Object Dependencies
		private static Type[] s_typeElements = new Type[s_typeCount];
		
		// constructors

		public arr_struct_out() : base(_TYPE_NAME)
		{
		}

		/// <summary>
		/// Wraps a result object whose vector of _struct elements is read through the indexed
		/// accessors.
		/// </summary>
		public arr_struct_out(BusinessObject bo) : base(bo)
		{
		}


		/// <summary>
		/// Method size_struct
		/// Type-safe accessor method for the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <returns><b>int</b> The number of elements in the vector '_struct'.</returns>
		public int size_struct()
		{
			// Returns the element count; valid indices for the At methods run from 0 to this count
			// minus one.
			return this.sizeVectorElements(v__struct);
		}

		/// <summary>
		/// Method get_structAt
		/// Type-safe accessor method for the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <param name="index">int</param>
		/// <returns><b>_struct</b> The inner class '_struct' is type-safe accessor class for the map with the tag '_struct'</returns>
		public _struct get_structAt(int index)
		{
			// Each call builds a new _struct wrapper around the stored element, so two calls give
			// different wrapper instances for the same data.
			return new _struct((BusinessObject) this.getMemberBusinessElementAt(v__struct, index));
		}


		/// <summary>
		/// Method add_struct
		/// Type-safe accessor method for the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <param name="p__struct"><b>_struct</b> see Class <see cref="RegressionTest.Typesafe._struct">_struct</see></param>
		public void add_struct(_struct p__struct)
		{
			// Appends at the end, so the new element's index equals the size before the call.
			this.addMemberBusinessElement(m__struct, p__struct, v__struct);
		}


		/// <summary>
		/// Method set_structAt
		/// Type-safe accessor method for the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <param name="p__struct"><b>_struct</b> see Class <see cref="RegressionTest.Typesafe._struct">_struct</see></param>
		/// <param name="index">int</param>
		public void set_structAt(_struct p__struct, int index)
		{
			// Replaces the element at index; the index must already exist.
			this.setMemberBusinessElementAt(m__struct, p__struct, v__struct, index);
		}


		/// <summary>
		/// Method insert_structAt
		/// Type-safe accessor method for the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <param name="p__struct"><b>_struct</b> see Class <see cref="RegressionTest.Typesafe._struct">_struct</see></param>
		/// <param name="index">int</param>
		public void insert_structAt(_struct p__struct, int index)
		{
			// Inserts before index and shifts later elements up by one; for example, inserting at
			// 1 in a list of 3 moves the old items 1 and 2 to 2 and 3.
			this.insertMemberBusinessElementAt(m__struct, p__struct, v__struct, index);
		}


		/// <summary>
		/// Method removeAll_struct
		/// Type-safe accessor method removes all the parameter variable 'structure' from the javadoc:
		/// <p><i>structure</i><br>
		/// parameter variable
		/// </p>
		/// </summary>
		public void removeAll_struct()
		{
			// Empties the vector, after which size_struct returns 0.
			this.removeAllMemberBusinessElement(m__struct, v__struct);
		}

		/// <summary>
		/// Method remove_structAt
		/// Type-safe accessor method removes the parameter variable 'structure' from the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// at position index from BusinessObject.
		/// </summary>
		/// <param name="index">int</param>
		public void remove_structAt(int index)
		{
			// Later elements shift down by one; the string is the vector's name as passed to the
			// base class.
			this.removeMemberBusinessElementAt(m__struct, v__struct, index, "v__struct");
		}


		/// <summary>
		/// Method remove_struct
		/// Type-safe accessor method removes the parameter variable 'structure' from the javadoc:
		/// <p><i>structure</i><br>
		/// Tag Name: _struct<br>
		/// parameter variable<br>
		/// Field Name#1: iValue<br>
		/// Field Name#2: sValue
		/// </p>
		/// </summary>
		/// <param name="p__struct"><b>_struct</b> see Class <see cref="RegressionTest.Typesafe._struct">_struct</see></param>
		public bool remove_struct(_struct p__struct)
		{
			// The boolean comes from the base class and reports whether an element was removed.
			return this.removeMemberBusinessElement(m__struct, p__struct, v__struct, "v__struct");
		}

		/// <summary>
		/// Method initializeClass
		/// Loads the type-safe wrapper class.
		/// </summary>
		/// <returns><b>Type</b> The type of the wrapper class.</returns>
		public static Type initializeClass()
		{
			// Lets outer classes register this type as a dependency.
			return Type.GetType(_TYPE_NAME);
		}


		/// <summary>
		/// s_typeElements[0] must be filled before setDependencies and initializeTypeInfo read the
		/// array; otherwise the nested element type would be registered as null.
		/// </summary>
		static arr_struct_out()
		{
			
			// Inner Class '_struct'
			s_typeElements[0] = _struct.initializeClass();
			// The array has one slot because s_typeCount, which is declared earlier, is 1 when it
			// is created.
			BusinessObject.setNames(Type.GetType(_TYPE_NAME), new string[]{_TAG_NAME, "arr_struct_out"});

			// Declares _struct as a dependency so that vector elements can be built as that type.
			BusinessObject.setDependencies(Type.GetType(_TYPE_NAME), s_typeElements);

			// One member and one vector, matching the counts declared above.
			BusinessObject.initializeTypeInfo(_TYPE_NAME, _TAG_NAME, s_memberCount, s_vectorCount, s_typeElements, false);

			// Unlike the scalar tags, this passes real vector and cluster indices, which marks the
			// tag as a repeated nested structure.
			BusinessObject.registerTagName(_TYPE_NAME, TAG__struct, m__struct, v__struct, c__struct);
		}
	}

}
