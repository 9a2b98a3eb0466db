using System;
using OpenWorld.Adapter.Boi;
using RegressionTest.Typesafe;
using Xunit;

namespace Tests.Runtime
{
	/// <summary>
	/// The runtime rules the B3test jobs rest on, through the generated wrappers and managers of
	/// 001 against the ERP stand-in (bus component "erp").
	/// </summary>
	[Collection("B3test")]
	public class RuntimeRulesTest
	{
		private static b3TestManager clearedTables()
		{
			b3TestManager test = new b3TestManager();
			test.initialize("erp");
			test.initializetest();
			return test;
		}

		private static T initialized<T>(T manager) where T : BusinessObjectManager
		{
			manager.initialize("erp");
			return manager;
		}

		[Fact]
		public void UnsetMembersGiveTypeDefaultsAndStayAbsentAfterARoundTrip()
		{
			clearedTables();
			StreetsManager streets = initialized(new StreetsManager());
			Streets street = new Streets();
			street.setStreetCode(65);
			street.setStreetName("Abbey Road");
			Assert.Equal(0, street.getStreetNumber());
			Assert.Equal("", street.getZipcode());
			streets.add(street);
			streets.synchronize();
			streets.releaseAll();

			Streets read = streets.show(65);
			Assert.True(read.hasStreetName());
			Assert.False(read.hasZipcode());
			Assert.Equal("", read.getZipcode());
			Assert.Equal(0, read.getStreetNumber());

			datatypestest unset = new datatypestest();
			Assert.Null(unset.get_xml_node_test());
			Assert.Null(unset.get_bin_base64_test());
			Assert.Equal(0, unset.get_i4_attribute());
			Assert.False(unset.has_i4_attribute());
		}

		[Fact]
		public void EachSynchronizationErrorRaisesAndAppliesNothing()
		{
			b3TestManager test = clearedTables();
			test.fillTabletmboa120(2);
			DataTypesManager types = initialized(new DataTypesManager());
			DataTypesManager other = initialized(new DataTypesManager());
			DataTypes gone = null;

			// each change goes with a valid insert of key 9 in the same synchronize
			Action<Action> conflict = change =>
			{
				types.releaseAll();
				change();
				DataTypes valid = new DataTypes();
				valid.setLong1(9);
				types.add(valid);
				Assert.Throws<BoiSynchronizationException>(() => types.synchronize());
				types.releaseAll();
				Assert.Null(types.show(9));
			};
			conflict(() => { DataTypes twin = new DataTypes(); twin.setLong1(1); types.add(twin); });
			conflict(() => { types.show(1).setString1("mine"); test.dllupdate(); });
			conflict(() =>
			{
				gone = types.show(2);
				gone.setString1("mine");
				other.remove(other.show(2));
				other.synchronize();
			});
			conflict(() => types.remove(gone));
			Assert.Equal(1, test.tablesize("ttmboa120").getTablesize());
		}

		/// <summary>A query of the test's own whose parameter specs come in another order than the placeholders.</summary>
		private class StreetByNameManager : BusinessObjectManager
		{
			private static readonly GalderaSqlQuerySpec s_byName = new GalderaSqlQuerySpec(
				"select tmboa100.* from tmboa100 where tmboa100.numb = :number and tmboa100.stre = :name", "byName", null, typeof(Streets));

			static StreetByNameManager()
			{
				s_byName.setParameters(new GalderaSqlQueryParameterSpec[] {
					new GalderaSqlQueryParameterSpec("name", "string", null), new GalderaSqlQueryParameterSpec("number", "i4", null) });
			}

			protected override Type[] getBusinessObjectTypes()
			{
				Streets.initializeClass();
				return new Type[] { typeof(Streets) };
			}

			public Streets byName(string name, int number)
			{
				BusinessObject bo = galderaSqlQueryBusinessObject(s_byName, new string[] { name, number.ToString() });
				return bo == null ? null : new Streets(bo);
			}
		}

		[Fact]
		public void ParametersAreBoundByNameAsValues()
		{
			clearedTables().fillTabletmboa100_110(3);
			StreetByNameManager streets = initialized(new StreetByNameManager());
			Assert.Equal(2, streets.byName("street 2", 2).getStreetCode());
			Assert.Null(streets.byName("street 2", 3));
			Assert.Null(streets.byName("street 2' or '1' = '1", 2));
		}

		[Fact]
		public void SubLayoutsFillEachRowWithItsOwnHeldChildRows()
		{
			clearedTables().fillTabletmboa100_110(2);
			StreetsManager streets = initialized(new StreetsManager());
			StreetsIterator list = streets.list(1, 2);
			int count = 0;
			while (list.hasMoreElements())
			{
				Streets street = list.nextElement();
				Assert.Equal(3, street.sizeResidents());
				for (int i = 0; i < 3; i++)
					Assert.Equal(street.getStreetCode(), street.getResidentsAt(i).getStreetCode());
				count++;
			}
			Assert.Equal(2, count);
			Assert.Equal(0, streets.listAll().nextElement().sizeResidents());

			streets.show(1).getResidentsAt(0).setFunction("changed");
			streets.synchronize();
			streets.releaseAll();
			Assert.Equal("changed", streets.show_aggregated(1).getResidentsAt(0).getFunction());
		}

		[Fact]
		public void OutOnlyArgumentsTakeNoValueAndReturnByName()
		{
			basicTypeManager basic = initialized(new basicTypeManager());
			receivingarraystructreturn received = basic.receivingarraystruct(3);
			Assert.Equal(3, received.getReceivingarraystruct());
			Assert.Equal(3, received.getArr_struct_out().size_struct());

			arr_struct_in sent = new arr_struct_in();
			foreach (int value in new int[] { 4, 5 })
			{
				_struct record = new _struct();
				record.set_long1_(value);
				sent.add_struct(record);
			}
			Assert.Equal(9, basic.sendingarraystruct(sent).getSendingarraystruct());
		}
	}
}
