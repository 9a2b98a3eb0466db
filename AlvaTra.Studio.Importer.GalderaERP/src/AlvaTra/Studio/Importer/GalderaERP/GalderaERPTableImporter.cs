using OpenWorld.Adapter.Boi;
using AlvaTra.Studio.Framework.Dialogs;
using AlvaTra.Studio.Framework.Importer;
using com.solralio.importer.baanerp.tableinfo;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace AlvaTra.Studio.Importer.GalderaERP
{
	public class GalderaERPTableImporter : CommonImporter {
		
		private struct Association
		{
			public TableInfo SourceTable;
			public Reference Reference;
			public ArrayList ForeignKeyColumns;

			/// <summary>
			/// A composite reference column, one with subcolumns, is expanded into the table's
			/// columns with those names. Names not found in the source table are skipped, so the
			/// list may be shorter than the subcolumn list.
			/// </summary>
			public Association(TableInfo sourceTable, Column col, Reference reference)
			{
				SourceTable = sourceTable;
				Reference = reference;
				ForeignKeyColumns = new ArrayList();

				if (col.getSubColumns() != null)
				{
					SubColumns subColumns = col.getSubColumns();

					for (int idx = 0; idx < subColumns.sizeColumnName(); idx++)
					{
						Column refCol = FindColumn(sourceTable, subColumns.getColumnNameAt(idx));

						if (refCol != null)
						{
							ForeignKeyColumns.Add(refCol);
						}
					}
				}
				else
				{
					// A plain column is its own single foreign key column.
					ForeignKeyColumns.Add(col);
				}
			}
		}

		private const int Step1Percentage = 50;
		private TableInfoManager m_manager = new TableInfoManager();
		private ArrayList m_tableList = new ArrayList();
		private Hashtable m_tableAssociations = new Hashtable();
		// each entry will contain a TableInfo object
		private Hashtable m_tables = new Hashtable();
		
		public GalderaERPTableImporter(CalmeTia galderaImporter) : base(galderaImporter) {
		}
		
		public override void AddToSession(UserSession session) {
			session.addManager(m_manager);
		}
		
		public void Initialize(string busComponent) {
			try
			{
				m_manager.initialize(busComponent);
			}
			catch (Exception ex)
			{
				ErrorDialog.Show("Initialize manager failed", null,
					MessageBoxIcon.Error, ex);
			}
		}

		public void Close() {
			m_manager.close();
		}
		
		
		public void GetList(string package, string module) {
			try
			{
				TablesQuery query = new TablesQuery();
				query.setFromPackage(package);
				query.setToPackage(package);
				query.setFromModule(module);
				query.setToModule(module);
				
				TablesMethod tblMeth = m_manager.getTables(query);
				int ret = tblMeth.getGettables();

				// A non-zero return code from the back end counts as failure.
				if (ret != 0)
					throw new Exception("getTables returns " + ret);

				Tables allTables = tblMeth.getTables();

				for (int idx = 0; idx < allTables.sizeTableInfo(); idx++)
				{
					TableInfo ti = allTables.getTableInfoAt(idx);

					OnItemReceived(ti.getTableName(), ti.getDescription());
				}
			}
			catch (Exception ex)
			{
				ErrorDialog.Show("Retrieve list of tables failed: " + ex.Message, null,
					MessageBoxIcon.Error, ex);
			}
		}

		public void ResetList() {
			m_tableList.Clear();
		}

		/// <summary>
		/// Returns false when the name is already listed, and this check is what keeps the import
		/// loop finite.
		/// </summary>
		public bool AddToList(string tableName) {
			if (m_tableList.Contains(tableName)) {
				return false;   // already added
			}
			else {
				m_tableList.Add(tableName);
				return true;
			}
		}
		

		public void ImportTables(bool importReferences) {
			m_succeeded.Clear();
			m_failed.Clear();
			m_tables.Clear();
			m_tableAssociations.Clear();
			m_cancelled = false;

			int tableCount = m_tableList.Count;
			int processed = 0;

			// The list can grow while this loop runs, because ImportReferences appends referenced
			// tables, so the loop re-reads Count on every pass. AddToList skips names already
			// present, so each table name is fetched at most once and the loop ends once no new
			// names appear.
			while (m_tableList.Count > processed && !m_cancelled)
			{
				// note that during the loop itself, m_tableList.Count may increase because of added references
				string tableName = (string) m_tableList[processed];

				// add a suffix indicating that this table was added not directly but because of a reference if appropriate
				string displayName = tableName;

				// Entries at or beyond the original count were appended by ImportReferences rather
				// than chosen by the user.
				if (processed >= tableCount)
					displayName += " (referenced)";

				try
				{
					TableInfo ti = GetTableInfo(tableName);

					// m_tables is keyed by display name. Hashtable.Add throws on a duplicate key,
					// and that exception lands in the catch below, so the table is recorded as
					// failed.
					m_tables.Add(displayName, ti);

					if (importReferences)
						ImportReferences(ti);
				}
				catch (Exception ex)
				{
					m_failed.Add(displayName, ex);
				}

				processed++;
				OnUpdateProgressStep1(processed, displayName);
			}

			if (m_cancelled)
				return;

			processed = 0;
			// Hashtable enumeration does not follow insertion order, so step 2 handles the tables
			// in hash order.
			IDictionaryEnumerator it = m_tables.GetEnumerator();

			// step 2
			while (!m_cancelled && it.MoveNext())
			{
				string tableName = (string) it.Key;
				TableInfo ti = (TableInfo) it.Value;
				string msg;

				try
				{
					msg = GenerateTableBOI(ti);
					m_succeeded.Add(tableName, msg);
				}
				catch (Exception ex)
				{
					m_failed.Add(tableName, ex);
				}

				processed++;
				OnUpdateProgressStep2(processed, tableName);
			}

			// add the rest of the tables to the failed list
			while (it.MoveNext() && m_cancelled)
			{
				string tableName = (string) it.Key;

				m_failed.Add(tableName, new Exception("cancelled"));
				processed++;
			}
		}

		private TableInfo GetTableInfo(string tableName) {
			TableInfoQuery query = new TableInfoQuery();
			query.setTableName(tableName);

			TableInfoMethod meth = m_manager.getTableInfo(query);
			int ret = meth.getGettableinfo();

			if (ret != 0)
				throw new Exception("getTableInfo returns " + ret);

			return meth.getTableInfo();
		}

		private void ImportReferences(TableInfo ti) {
			Columns cols = ti.getColumns();

			// each reference column will result in an association from this table to the referred table
			// e.g. customer.territory references territory, so an association must be added from territory to customer
			// this involves
			// - adding territory to the list of tables to be imported
			// - creating an entry in an association table (main key = territory, value = list of associations)
			for (int idx = 0; idx < cols.sizeColumn(); idx++)
			{
				Column col = cols.getColumnAt(idx);

				if (col.getReference() != null)
				{
					Reference reference = col.getReference();

					// add TABLE to the list of tables to be imported
					AddToList(reference.getTableName());
					
					// add one entry in the association table for the new association
					Association association = new Association(ti, col, reference);
					AddAssociations(association);
				}
			}
		}

		private string GenerateTableBOI(TableInfo table) {
			// The QCD must be generated before RemoveEmptyGroups runs. Association queries add
			// elements into the ZeroOrMore group of this DCD, and removing empty groups first
			// would delete that group before anything is added to it.
			XmlDocument dcdDoc = CreateNewDocument("DCD");
			string boiTableName = GenerateDCD(dcdDoc, table);

			XmlDocument qcdDoc = CreateNewDocument("QCD");
			string boiQueryName = GenerateQCD(qcdDoc, dcdDoc, table);

			// This runs after the association elements are in place, so only groups that really
			// stayed empty are removed.
			RemoveEmptyGroups(dcdDoc);

			string dcdFile = boiTableName + ".dcd";
			SaveFile(dcdDoc, dcdFile);

			string qcdFile = boiQueryName + ".qcd";
			SaveFile(qcdDoc, qcdFile);

			return "Generated '" + qcdFile + "' and '" + dcdFile + "'";
		}

		// returns name of generated element definition
		private string GenerateDCD(XmlDocument doc, TableInfo table) {
			string tableName = table.getTableName();
			// When the description yields no identifier, the raw table name is used instead.
			string boiTableName = Identifier(table.getDescription(), IdentifierStartCharacter.Letter);

			if (boiTableName == "")
				boiTableName = tableName;

			// create one root element definition
			XmlElement rootElemDef = doc.CreateElement("ElementDef");
			rootElemDef.SetAttribute("Id", boiTableName);
			rootElemDef.SetAttribute("Type", tableName);
			rootElemDef.SetAttribute("Model", "Elements");
			rootElemDef.SetAttribute("Root", "True");
			rootElemDef.SetAttribute("Description", table.getDescription());
			doc.DocumentElement.AppendChild(rootElemDef);

			// create group as child of root element definition
			XmlElement groupElem = doc.CreateElement("Group");
			rootElemDef.AppendChild(groupElem);

			// create groups within group
			XmlElement reqGroupElem = doc.CreateElement("Group");
			reqGroupElem.SetAttribute("Occurs", "Required");
			XmlElement optGroupElem = doc.CreateElement("Group");
			optGroupElem.SetAttribute("Occurs", "Optional");
			XmlElement manGroupElem = doc.CreateElement("Group");
			manGroupElem.SetAttribute("Occurs", "ZeroOrMore");
			groupElem.AppendChild(reqGroupElem);
			groupElem.AppendChild(optGroupElem);
			groupElem.AppendChild(manGroupElem);

			ArrayList boiColumnNames = new ArrayList();

			// for each column in the current Galdera table, add an element to the required or optional group
			Columns cols = table.getColumns();

			for (int idx = 0; idx < cols.sizeColumn(); idx++)
			{
				Column col = cols.getColumnAt(idx);

				// Columns with subcolumns, such as index definitions, are left out of the element
				// list; their parts appear as separate columns.
				if (col.getSubColumns() == null)
				{
					XmlElement columnElem = CreateDCDElement(doc, col, boiColumnNames);
	
					if (col.getMustBeFilled() == true)
						reqGroupElem.AppendChild(columnElem);
					else
						optGroupElem.AppendChild(columnElem);
				}
			}

			return boiTableName;
		}

		// returns element definition element for use as part of the table element definition
		private XmlElement CreateDCDElement(XmlDocument doc, Column col, ArrayList boiColumnNames) {
			string columnName = col.getColumnName();
			string boiColumnName = Identifier(col.getDescription(), IdentifierStartCharacter.EagerLetterOrDigit);

			// if we can't create an identifier from the column description, use the column name
			if (boiColumnName == "")
				boiColumnName = columnName;

			// if the name already exists use an alternative name
			{
				// Duplicate names get a numeric suffix starting at 2: "Name", then "Name2", then
				// "Name3".
				int suffix = 2;
				string nameBase = boiColumnName;

				while (boiColumnNames.Contains(boiColumnName))
				{
					boiColumnName = nameBase + suffix;
					suffix++;
				}

				boiColumnNames.Add(boiColumnName);
			}

			// if element definition has not yet been created, create it
			if (!IsElementDefPresent(doc, boiColumnName)) 
			{
				// create element definition for column
				XmlElement elemDef = doc.CreateElement("ElementDef");
				elemDef.SetAttribute("Id", boiColumnName);
				elemDef.SetAttribute("Type", columnName);
				elemDef.SetAttribute("Description", col.getDescription());

				// Array columns become a group of per-index data elements. For example, Amount
				// with 3 elements gives Amount_0, Amount_1 and Amount_2, with types e0, e1 and e2.
				if (col.getNumElements() > 1) {
					elemDef.SetAttribute("Model", "Elements");
					
					XmlElement groupElem = doc.CreateElement("Group");
					elemDef.AppendChild(groupElem);

					for (int idx = 0; idx < col.getNumElements(); idx++)
					{
						XmlElement arrayElem = CreateArrayDCDElement(doc, col, boiColumnName, idx);
						
						groupElem.AppendChild(arrayElem);
					}
				}
				else {
					elemDef.SetAttribute("Model", "Data");
					elemDef.SetAttribute("Datatype", col.getDatatype());
	
					// Length is only written for string data.
					if (col.getDatatype() == "string")
						elemDef.SetAttribute("Length", col.getSize().ToString());
				}

				doc.DocumentElement.AppendChild(elemDef);
			}

			// return new "element" XML element
			XmlElement newElem = doc.CreateElement("Element");
			newElem.InnerText = boiColumnName;

			return newElem;
		}

		// returns element definition element for use within an array element definition
		private XmlElement CreateArrayDCDElement(XmlDocument doc, Column col, string boiColumnName, int index) {
			// The index is zero based, so the suffix runs from 0 to getNumElements() - 1.
			string newColumnName = boiColumnName + "_" + index;

			// create element definition for column
			XmlElement elemDef = doc.CreateElement("ElementDef");
			elemDef.SetAttribute("Id", newColumnName);
			elemDef.SetAttribute("Type", "e" + index);
			elemDef.SetAttribute("Model", "Data");
			elemDef.SetAttribute("Datatype", col.getDatatype());

			if (col.getDatatype() == "string")
				elemDef.SetAttribute("Length", col.getSize().ToString());

			doc.DocumentElement.AppendChild(elemDef);

			// return new "element" XML element
			XmlElement newElem = doc.CreateElement("Element");
			newElem.InnerText = newColumnName;

			return newElem;
		}

		private void RemoveEmptyGroups(XmlDocument doc) {
			// get all group elements within a group
			XmlNodeList nodes = doc.SelectNodes("//ElementDef/Group/Group");

			foreach (XmlNode node in nodes) {
				if (!node.HasChildNodes) {
					// throw away group node as it is empty
					node.ParentNode.RemoveChild(node);
				}
			}

			// get all group elements that contain a single group, and remove the intermediate group node
			nodes = doc.SelectNodes("//ElementDef/Group");

			foreach (XmlNode node in nodes) {
				// If only one inner group survives, it takes the place of the outer group, e.g. a
				// table whose columns are all required ends up with a single Required group.
				if (node.ChildNodes.Count == 1) {
					XmlNode child = node.FirstChild;

					// replace parent node (a group) with child node
					node.ParentNode.ReplaceChild(child, node);
				}
			}
		}

		// returns name of generated manager definition
		private string GenerateQCD(XmlDocument doc, XmlDocument dcdDoc, TableInfo table) {
			string boiTableName = Identifier(table.getDescription(), IdentifierStartCharacter.Letter);

			if (boiTableName == "")
				boiTableName = table.getTableName();

			// create a manager
			string boiManagerName = boiTableName + "Manager";
			XmlElement manager = doc.CreateElement("ManagerDef");
			manager.SetAttribute("Type", boiManagerName);
			doc.DocumentElement.AppendChild(manager);

			// add list and show queries
			XmlElement listQuery = CreateQuery(doc, table, "list", null);
			manager.AppendChild(listQuery);

			XmlElement showQuery = CreateQuery(doc, table, "show", null);
			manager.AppendChild(showQuery);

			// add association queries only if applicable
			string tableName = table.getTableName();

			// Only tables that other imported tables reference get association queries.
			if (m_tableAssociations.Contains(tableName))
			{
				ArrayList associations = m_tableAssociations[tableName] as ArrayList;

				foreach (Association association in associations)
				{
					XmlElement assocQuery = CreateAssociationQuery(doc, dcdDoc, table, association);

					manager.AppendChild(assocQuery);
				}
			}

			return boiManagerName;
		}

		private XmlElement CreateAssociationQuery(XmlDocument doc, XmlDocument dcdDoc, TableInfo targetTable, Association assoc) {
			TableInfo sourceTable = assoc.SourceTable;
			string sourceBoiTableName = Identifier(sourceTable.getDescription(), IdentifierStartCharacter.Letter);
			string targetBoiTableName = Identifier(targetTable.getDescription(), IdentifierStartCharacter.Letter);

			// if we can't create an identifier from the table description, use the table name
			if (sourceBoiTableName == "")
				sourceBoiTableName = sourceTable.getTableName();

			if (targetBoiTableName == "")
				targetBoiTableName = targetTable.getTableName();

			// 1. create the relation name
			string fkRel = "";

			// The relation name starts with the source table's identifier, e.g. source Customer
			// and target Territory give "Customer_by_Territory". When both descriptions match,
			// fkRel starts empty and only the foreign key names follow.
			if (sourceTable.getDescription() != targetTable.getDescription())
				fkRel = sourceBoiTableName;

			// if both tables have the same description or there is more than one relation between them,
			// append the names of the foreign key columns to keep the relation name unique
			if (sourceTable.getDescription() == targetTable.getDescription() || CountRelations(sourceTable, targetTable) > 1)
			{
				foreach (Column col in assoc.ForeignKeyColumns)
				{
					string id;

					if (col.getDescription() != "")
						id = col.getDescription();
					else
						id = col.getColumnName();

					fkRel += Identifier(id, IdentifierStartCharacter.Letter);
				}
			}

			string qualifiedName = fkRel + "_by_" + targetBoiTableName;
			// The nested query's type and the layout's Query attribute both use this wrapped name,
			// e.g. "_Customer_by_Territory_".
			string nestedQueryName = "_" + qualifiedName + "_";

			AddLayoutElementToDCD(dcdDoc, sourceBoiTableName, targetBoiTableName);	

			// 2. create nested layout and query for the source table
			XmlElement nestedLayout = CreateLayout(doc, sourceBoiTableName, sourceTable.getTableName(), null, nestedQueryName);
			CreateNestedQuery(doc, sourceTable, nestedQueryName, assoc);

			// 3. create leaf layout, containing the target table
			string boiLayoutName = targetBoiTableName + "_containing_" + fkRel;
			string impLayoutName = targetTable.getTableName();
			XmlElement leafLayout = CreateLayout(doc, boiLayoutName, impLayoutName, nestedLayout, null);

			// 4. create a query
			return CreateQuery(doc, targetTable, qualifiedName, leafLayout);
		}

		// Counts the number of relations between one table and the other
		private int CountRelations(TableInfo sourceTable, TableInfo targetTable) {
			int count = 0;
			// This relies on targetTable having an entry in m_tableAssociations. GenerateQCD only
			// reaches here while iterating that entry.
			ArrayList associations = m_tableAssociations[targetTable.getTableName()] as ArrayList;

			foreach (Association assoc in associations)
			{
				if (assoc.SourceTable.getTableName() == sourceTable.getTableName())
					count++;
			}

			return count;
		}

		// returns a "Layout" XMLElement, optionally referencing a query
		private XmlElement CreateLayout(XmlDocument doc, string boiLayoutName, string impLayoutName, XmlElement subLayout, string query) {
			// create a layout def only if it hasn't been created yet
			if (!IsLayoutDefPresent(doc, boiLayoutName)) 
			{
				XmlElement layoutDef = doc.CreateElement("LayoutDef");
				layoutDef.SetAttribute("Id", boiLayoutName);
				layoutDef.SetAttribute("Type", impLayoutName);

				if (subLayout != null)
					layoutDef.AppendChild(subLayout);

				doc.DocumentElement.AppendChild(layoutDef);
			}

			XmlElement newLayout = doc.CreateElement("Layout");

			// Only the nested layout carries a Query, and that marks it as a reference.
			if (query != null)
			{
				newLayout.SetAttribute("Query", query);
				newLayout.SetAttribute("Reference", "True");
			}

			newLayout.InnerText = boiLayoutName;

			return newLayout;
		}

		// a "nested" query is a query that is referenced from a layout of another query
		private void CreateNestedQuery(XmlDocument doc, TableInfo table, string boiQueryName, Association assoc) {
			string tableName = table.getTableName();
			string boiTableName = Identifier(table.getDescription(), IdentifierStartCharacter.Letter);

			if (boiTableName == "")
				boiTableName = tableName;

			XmlElement queryDef = doc.CreateElement("QueryDef");
			queryDef.SetAttribute("Language", "GalderaSQL");
			queryDef.SetAttribute("Type", boiQueryName);
			doc.DocumentElement.AppendChild(queryDef);

			XmlElement queryText = doc.CreateElement("QueryText");
			queryDef.AppendChild(queryText);	

			XmlElement requestWrapper = doc.CreateElement("Parameters");
			queryDef.AppendChild(requestWrapper);

			XmlElement returnWrapper = doc.CreateElement("Return");
			queryDef.AppendChild(returnWrapper);

			string whereClause = "";

			// Each foreign key column becomes a "related" parameter, and the conditions are joined
			// with "and", e.g. "t.a = :relatedA and t.b = :relatedB".
			foreach (Column col in assoc.ForeignKeyColumns)
			{
				if (whereClause.Length > 0)
					whereClause += " and ";

				string id;

				if (col.getDescription() != "")
					id = col.getDescription();
				else
					id = col.getColumnName();

				string refParamName = "related" + Identifier(id, IdentifierStartCharacter.Letter);

				XmlElement reqParm = createParameter(doc, table, col, refParamName);
				requestWrapper.AppendChild(reqParm);

				whereClause += tableName + "." + col.getColumnName() + " = :" + refParamName;
			}

			queryText.InnerText = "select " + tableName + ".* from " + tableName + " where " + whereClause;

			XmlElement returnElem = doc.CreateElement("Element");
			returnElem.SetAttribute("Occurs", "ZeroOrMore");
			returnElem.InnerText = boiTableName;
			returnWrapper.AppendChild(returnElem);
		}

		// Adds a reference to the source table to the ZeroOrMore group of the target table's element definition
		private void AddLayoutElementToDCD(XmlDocument doc, string sourceBoiTableName, string targetBoiTableName) {
			// find the ZeroOrMore group within the <ElementDef> element with Id = target table
			XmlNode elemDefNode = doc.SelectSingleNode("/DCD/ElementDef[@Id='" + targetBoiTableName + "']/Group/Group[@Occurs='ZeroOrMore']");

			// If the target has no ZeroOrMore group, no element is added.
			if (elemDefNode != null) {
				// check if there is already a child element that references the source table
				XmlNode existingNode = elemDefNode.SelectSingleNode("/DCD/ElementDef[@Id='" + targetBoiTableName + "']/Group/Group[@Occurs='ZeroOrMore'][Element='" + sourceBoiTableName + "']");

				// if there is no such element yet, add it
				if (existingNode == null) {
					XmlElement relatedElem = doc.CreateElement("Element");
					relatedElem.SetAttribute("Reference", "True");
					relatedElem.InnerText = sourceBoiTableName;
					elemDefNode.AppendChild(relatedElem);
				}
			}
		}

		// returns a "Query" XMLElement
		// note: the optional layout is created by the caller
		private XmlElement CreateQuery(XmlDocument doc, TableInfo table, string boiQueryName, XmlElement layout) {
			string tableName = table.getTableName();
			string boiTableName = Identifier(table.getDescription(), IdentifierStartCharacter.Letter);

			if (boiTableName == "")
				boiTableName = tableName;

			XmlElement queryDef = doc.CreateElement("QueryDef");
			queryDef.SetAttribute("Language", "GalderaSQL");
			queryDef.SetAttribute("Type", boiQueryName);
			doc.DocumentElement.AppendChild(queryDef);

			XmlElement queryText = doc.CreateElement("QueryText");
			queryDef.AppendChild(queryText);	

			XmlElement requestWrapper = doc.CreateElement("Parameters");
			queryDef.AppendChild(requestWrapper);

			XmlElement returnWrapper = doc.CreateElement("Return");
			queryDef.AppendChild(returnWrapper);

			if (layout != null)
				queryDef.AppendChild(layout);

			ArrayList pkCols = GetPrimaryKeyColumns(table);

			// Only the "show" query matches on the full primary key. Every other name, including
			// "list" and the association queries, uses the range form below.
			if (boiQueryName == "show") {
				// show takes a full primary key as request parameters and returns one tuple of data
				string whereClause = "";

				foreach (Column col in pkCols) {
					if (whereClause.Length > 0)
						whereClause += " and ";

					string id;

					if (col.getDescription() != "")
						id = col.getDescription();
					else
						id = col.getColumnName();

					string boiColumn = Identifier(id, IdentifierStartCharacter.Letter);
					string paramName = "this" + boiColumn;
					XmlElement reqParm = createParameter(doc, table, col, paramName);
					requestWrapper.AppendChild(reqParm);

					// generate where clause for query text
					whereClause += tableName + "." + col.getColumnName() + " = :" + paramName;
				}

				queryText.InnerText = "select " + tableName + ".* from " + tableName + " where " + whereClause;

				XmlElement returnElem = doc.CreateElement("Element");
				returnElem.InnerText = boiTableName;
				returnWrapper.AppendChild(returnElem);
			}
			else {
				// other queries take a range of primary keys as request parameters and return a set of tuples
				string firstArray = "";
				string secArray = "";

				foreach (Column col in pkCols) {
					if (firstArray.Length > 0) {
						firstArray += ",";
						secArray += ",";
					}

					string id;

					if (col.getDescription() != "")
						id = col.getDescription();
					else
						id = col.getColumnName();

					string boiColumn = Identifier(id, IdentifierStartCharacter.Letter);
					string fromParamName = "from" + boiColumn;
					firstArray += ":" + fromParamName;

					XmlElement fromParm = createParameter(doc, table, col, fromParamName);
					requestWrapper.AppendChild(fromParm);

					string toParamName = "to" + boiColumn;
					secArray += ":" + toParamName;

					XmlElement toParm = createParameter(doc, table, col, toParamName);
					requestWrapper.AppendChild(toParm);
				}

				// _index1 is compared as a tuple against the from and to tuples. For key columns A
				// and B this gives "_index1 inrange {:fromA,:fromB} and {:toA,:toB}".
				queryText.InnerText = "select " + tableName + ".* from " + tableName + " where " + tableName + "._index1 inrange {"
					+ firstArray + "} and {" + secArray + "}";

				XmlElement returnElem = doc.CreateElement("Element");
				returnElem.SetAttribute("Occurs", "ZeroOrMore");
				returnElem.InnerText = boiTableName;
				returnWrapper.AppendChild(returnElem);
			}

			XmlElement boiQuery = doc.CreateElement("Query");
			boiQuery.InnerText = boiQueryName;
			return boiQuery;
		}

		private ArrayList GetPrimaryKeyColumns(TableInfo table) {
			// _index1 is the name of the primary key index in a Galdera table
			ArrayList primaryKeyColumns = new ArrayList();
			// If there is no _index1 column, the list stays empty and the queries get no key
			// parameters.
			Column primaryKey = FindColumn(table, "_index1");

			if (primaryKey != null)
			{
				SubColumns subColumns = primaryKey.getSubColumns();

				for (int idx = 0; idx < subColumns.sizeColumnName(); idx++)
				{
					Column keyColumn = FindColumn(table, subColumns.getColumnNameAt(idx));

					if (keyColumn != null)
					{
						primaryKeyColumns.Add(keyColumn);
					}
				}
			}

			return primaryKeyColumns;
		}

		private static Column FindColumn(TableInfo table, string columnName)
		{
			Columns cols = table.getColumns();

			for (int idx = 0; idx < cols.sizeColumn(); idx++)
			{
				Column col = cols.getColumnAt(idx);

				if (col.getColumnName() == columnName)
				{
					return col;
				}
			}

			return null;
		}

		// returns an XMLElement which is used within a request/response wrapper
		private XmlElement createParameter(XmlDocument doc, TableInfo table, Column col, string paramName) {
			// create element description for query parameter only if necessary
			if (!IsElementDefPresent(doc, paramName)) {
				XmlElement elemDef = doc.CreateElement("ElementDef");
				elemDef.SetAttribute("Id", paramName);
				elemDef.SetAttribute("Type", paramName);
				elemDef.SetAttribute("Model", "Data");
				elemDef.SetAttribute("Datatype", col.getDatatype());

				if (col.getDatatype() == "string")
					elemDef.SetAttribute("Length", col.getSize().ToString());

				// maintain table name and column name of the referenced column, or of the column itself
				if (col.getReference() != null) {
					elemDef.SetAttribute("RelatedTable", col.getReference().getTableName());
					elemDef.SetAttribute("RelatedColumn", col.getReference().getColumnName());
				} else {
					elemDef.SetAttribute("RelatedTable", table.getTableName());
					elemDef.SetAttribute("RelatedColumn", col.getColumnName());
				}

				doc.DocumentElement.AppendChild(elemDef);
			}

			XmlElement newElem = doc.CreateElement("Element");
			newElem.InnerText = paramName;
			return newElem;
		}

		/// <summary>
		/// adds an association to the association list of the referenced table
		/// for example, inventory.warehouse will cause the association to be added to warehouse's association list
		/// </summary>
		/// <param name="relation"></param>
		private void AddAssociations(Association relation) {
			// Associations are keyed by the referenced table, e.g. inventory.warehouse is stored
			// under warehouse.
			string tableName = relation.Reference.getTableName();

			// the list contains <referenced table> -> list of associations
			ArrayList targetList;

			if (m_tableAssociations.Contains(tableName)) {
				targetList = m_tableAssociations[tableName] as ArrayList;
				targetList.Add(relation);
			}
			else {
				// create a new association list for the targeted table 
				ArrayList list = new ArrayList();
				list.Add(relation);
				m_tableAssociations.Add(tableName, list);
			}
		}
		

		private void OnUpdateProgressStep1(int processed, string lastTable) {
			// Step 1 covers 0 to 50 percent, e.g. 10 of 20 tables gives 25. Because Count can grow
			// as references are added, the percentage may drop between calls.
			int percentage = Step1Percentage * processed / m_tableList.Count;
			string strMsg = "Total number of tables: " + m_tableList.Count + " tables"
				+ "\nCurrently imported: " + processed + " tables"
				+ "\nLast table: " + lastTable;
			OnUpdateProgress(percentage, strMsg);
		}

		private void OnUpdateProgressStep2(int processed, string lastTable) {
			// Step 2 covers 50 to 100 percent, e.g. 5 of 10 tables gives 25 + 50 = 75.
			int percentage = Step1Percentage * processed / m_tables.Count + Step1Percentage;
			string strMsg = "Total number of tables: " + m_tables.Count + " tables"
				+ "\nCurrently processed: " + processed + " tables"
				+ "\nLast table: " + lastTable;
			OnUpdateProgress(percentage, strMsg);
		}
	}
}
