namespace RegressionTest.Typesafe
{
	using System;
	using System.Runtime.InteropServices;
	using OpenWorld.Adapter.Boi;

	/// <summary>
	/// Class DataTypesManager.
	/// Type-safe Manager class for GalderaOAD MessageMapper Class 'RegressionTest.Typesafe.DataTypesManager'.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class DataTypesManager : BusinessObjectManager
	{
		/// <summary>
		/// Type.GetType with a name that has no assembly part only searches the calling assembly
		/// and mscorlib, so DataTypes must live in this assembly.
		/// </summary>
		private static Type[] s_businessObjectTypes =
			new Type[]
			{
				Type.GetType("RegressionTest.Typesafe.DataTypes"),
			};

		// SqlQuerySpec show>select tmboa120.* from tmboa120 where tmboa120.lon1 = :long1 [show]
		private static GalderaSqlQuerySpec s_bsq_show = new GalderaSqlQuerySpec(
			"select tmboa120.* from tmboa120 where tmboa120.lon1 = :long1", 
			"show", null, Type.GetType("RegressionTest.Typesafe.DataTypes"));

		// SqlQuerySpec list>select tmboa120.* from tmboa120 where tmboa120._index1 inrange {:fromLong1} and {:toLong1} [list]
		private static GalderaSqlQuerySpec s_bsq_list = new GalderaSqlQuerySpec(
			"select tmboa120.* from tmboa120 where tmboa120._index1 inrange {:fromLong1} and {:toLong1}", 
			"list", null, Type.GetType("RegressionTest.Typesafe.DataTypes"));

		/// <summary>
		/// Parameter specs are attached once, before any query runs; each name must match a
		/// :placeholder in the query text.
		/// </summary>
		static DataTypesManager()
		{
			// show binds one i4 value to :long1, which is compared with tmboa120.lon1.
			s_bsq_show.setParameters(new GalderaSqlQueryParameterSpec[]{
				new GalderaSqlQueryParameterSpec("long1", "i4", "tmboa120.lon1") });

			// list binds the range bounds in order: fromLong1 first, then toLong1, matching the
			// order of the values passed in list and addList.
			s_bsq_list.setParameters(new GalderaSqlQueryParameterSpec[]{
				new GalderaSqlQueryParameterSpec("fromLong1", "i4", "tmboa120.lon1"), 
				new GalderaSqlQueryParameterSpec("toLong1", "i4", "tmboa120.lon1") });
		}

		// constructors

		public DataTypesManager()
		{
		}

		/// <summary>
		/// Method show
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: tmboa120<br>
		/// parameter variable<br>
		/// Field Name#1: str1<br>
		/// Field Name#2: bool1<br>
		/// Field Name#3: lon1<br>
		/// Field Name#4: str2<br>
		/// Field Name#5: bool2<br>
		/// Field Name#6: lon2<br>
		/// Field Name#7: dou1<br>
		/// Field Name#8: dou2
		/// </p>
		/// </summary>
		/// <returns><b>DataTypes</b> The first element of the type-safe wrapper object of type 'DataTypes'.</returns>
		public DataTypes show(int p_long1)
		{
			// Values are passed as strings in the order the parameters were declared.
			BusinessObject oBO = this.galderaSqlQueryBusinessObject(s_bsq_show, new string[]{
				p_long1.ToString()});
			// The query gives null when no row has that lon1 value.
			if(oBO == null)
			{
				// An absent row is reported as null, not as an exception.
				return null;
			}
			// Wraps the first row only; if lon1 is not unique, other matching rows are dropped.
			return new DataTypes(oBO);
		}

		/// <summary>
		/// Method addShow
		/// Adds a GalderaSqlQuerySpec 'show' to the Type-safe wrapper Class '@BOName'.
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: tmboa120<br>
		/// parameter variable<br>
		/// Field Name#1: str1<br>
		/// Field Name#2: bool1<br>
		/// Field Name#3: lon1<br>
		/// Field Name#4: str2<br>
		/// Field Name#5: bool2<br>
		/// Field Name#6: lon2<br>
		/// Field Name#7: dou1<br>
		/// Field Name#8: dou2
		/// </p></summary>
		public void addShow(int p_long1)
		{
			// Queues the query for later execution instead of running it now; there is no return
			// value.
			this.addGalderaSqlQuery(s_bsq_show, new string[]{
				p_long1.ToString()});
		}

		/// <summary>
		/// Method list
		/// Type-safe accessor method for the javadoc:
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: tmboa120<br>
		/// parameter variable<br>
		/// Field Name#1: str1<br>
		/// Field Name#2: bool1<br>
		/// Field Name#3: lon1<br>
		/// Field Name#4: str2<br>
		/// Field Name#5: bool2<br>
		/// Field Name#6: lon2<br>
		/// Field Name#7: dou1<br>
		/// Field Name#8: dou2
		/// </p>
		/// </summary>
		/// <returns><b>DataTypesIterator</b> The iterator of the type-safe wrapper object of type 'DataTypes'.</returns>
		public DataTypesIterator list(int p_fromLong1, int p_toLong1)
		{
			// The value order must match the parameter order: from first, then to. For example,
			// list(10, 20) binds fromLong1 to 10 and toLong1 to 20.
			return new DataTypesIterator(this.galderaSqlQueryIterator(s_bsq_list, new string[]{
				p_fromLong1.ToString(), 
				p_toLong1.ToString()}));
		}

		/// <summary>
		/// Method addList
		/// Adds a GalderaSqlQuerySpec 'list' to the Type-safe wrapper Class '@BOName'.
		/// <p><i>datatypetestmod</i><br>
		/// Tag Name: tmboa120<br>
		/// parameter variable<br>
		/// Field Name#1: str1<br>
		/// Field Name#2: bool1<br>
		/// Field Name#3: lon1<br>
		/// Field Name#4: str2<br>
		/// Field Name#5: bool2<br>
		/// Field Name#6: lon2<br>
		/// Field Name#7: dou1<br>
		/// Field Name#8: dou2
		/// </p></summary>
		public void addList(int p_fromLong1, int p_toLong1)
		{
			// Queues the range query with the same from-then-to order as list.
			this.addGalderaSqlQuery(s_bsq_list, new string[]{
				p_fromLong1.ToString(), 
				p_toLong1.ToString()});
		}

		/// <summary>
		/// Method getBusinessObjectTypes
		/// Returns the BusinessObject types of the class '@BOName'
		/// </summary>
		/// <returns><b>Type[]</b></returns>
		protected override Type[] getBusinessObjectTypes()
		{
			// Calling this runs DataTypes' static constructor, so the type is registered before
			// the manager builds any DataTypes objects.
			DataTypes.initializeClass();
			// Returns the shared static array, so any change a caller makes to it affects every
			// manager.
			return s_businessObjectTypes;
		}
	}
}
