/*
 * A WPF dialog for editing an RSGroupLoader step. It loads the step's source connection, catalog
 * and schema pairs, table mappings and agent arguments into its controls. The user lists a source
 * schema's tables and turns chosen ones into OnstageRecord mappings held in lstTarget. The search
 * box filters both lists by rebinding their ItemsSource. Save runs check() and then only hides the
 * window with okPressed set, so the controls and public lists stay readable. Nothing is written
 * back to the step in this code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Redshift
{
	public partial class RedshiftOnstageGroupWindow : Window
	{
		/// <summary>
		/// The step being edited. It supplies the initial values, the job window used for
		/// connection lists, and the job type used for target browsing and column lookup.
		/// </summary>
		private RSGroupLoader step;

		/// <summary>
		/// Set to true only by BtnSave_Click after check() passes; Cancel sets it to false.
		/// </summary>
		public bool okPressed;

		/// <summary>
		/// Unfiltered table names of the current source schema, fetched from the server. The search
		/// filter reads from this list.
		/// </summary>
		public ObservableCollection<string> lstTables;

		/// <summary>
		/// Unfiltered mapping records. The target list is rebound to this collection after every
		/// add, delete or clear.
		/// </summary>
		public ObservableCollection<OnstageRecord> lstTarget;

		public RedshiftOnstageGroupWindow(RSGroupLoader step_item)
		{
			InitializeComponent();
			GlobalVariables.ApplyStepWindowIcon(this);
			// These presets are only defaults. The non-empty agentArg values applied further down
			// replace them.
			cbParts.Items.Add("2");
			cbParts.Items.Add("4");
			cbParts.Items.Add("6");
			cbParts.Items.Add("8");
			cbParts.Items.Add("10");
			cbParts.Items.Add("12");
			cbParts.Items.Add("16");
			cbParts.Items.Add("32");
			cbParts.Items.Add("64");
			cbParts.Items.Add("128");
			cbParts.Items.Add("256");
			cbParts.Items.Add("512");
			cbParts.Items.Add("1024");
			GlobalVariables.selectComboValue(cbParts, "4");
			cbThreads.Items.Add("1");
			cbThreads.Items.Add("2");
			cbThreads.Items.Add("4");
			cbThreads.Items.Add("6");
			cbThreads.Items.Add("8");
			cbThreads.Items.Add("10");
			cbThreads.Items.Add("12");
			cbThreads.Items.Add("16");
			cbThreads.Items.Add("20");
			cbThreads.Items.Add("25");
			cbThreads.Items.Add("32");
			cbThreads.Items.Add("40");
			cbThreads.Items.Add("50");
			cbThreads.Items.Add("64");
			GlobalVariables.selectComboValue(cbThreads, "2");
			cbQuote.Items.Add("True");
			cbQuote.Items.Add("False");
			GlobalVariables.selectComboValue(cbQuote, "True");
			cbRunCount.Items.Add("True");
			cbRunCount.Items.Add("False");
			GlobalVariables.selectComboValue(cbRunCount, "False");
			cbGrowth.Items.Add("1.05");
			cbGrowth.Items.Add("1.07");
			cbGrowth.Items.Add("1.10");
			cbGrowth.Items.Add("1.15");
			cbGrowth.Items.Add("1.20");
			cbGrowth.Items.Add("1.25");
			cbGrowth.Items.Add("1.30");
			cbGrowth.Items.Add("1.35");
			cbGrowth.Items.Add("1.40");
			cbGrowth.Items.Add("1.45");
			cbGrowth.Items.Add("1.50");
			GlobalVariables.selectComboValue(cbGrowth, "1.05");
			lstTables = new ObservableCollection<string>();
			lstTarget = new ObservableCollection<OnstageRecord>();
			step = step_item;
			// The connection combo is filled before the stored connection is selected in it.
			step.getJobWindow().populateOnstageConnectionsString(cbSourceConnection);
			GlobalVariables.selectComboValue(cbSourceConnection, step.sourceConnection);
			tbSourceCatalog.Text = step.sourceCatalog;
			tbSourceSchema.Text = step.sourceSchema;
			tbTargetCatalog.Text = step.targetCatalog;
			tbTargetSchema.Text = step.targetSchema;
			// This runs before the step's records are copied into lstTarget because it clears
			// lstTarget whenever the schema is non-empty. In the other order, the loaded mappings
			// would be wiped.
			refreshSourceTables();
			listTargetTables.Items.Clear();
			foreach (OnstageRecord onstageRecord in step.onstageRecordList)
			{
				// Clones are edited here, so Cancel leaves the step's own records unchanged.
				lstTarget.Add(onstageRecord.clone());
			}
			listTargetTables.ItemsSource = lstTarget;
			if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("parts")))
			{
				GlobalVariables.selectComboValue(cbParts, step.agentArg.getArgValue("parts"));
			}
			if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("growth")))
			{
				GlobalVariables.selectComboValue(cbGrowth, step.agentArg.getArgValue("growth"));
			}
			if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("quote")))
			{
				GlobalVariables.selectComboValue(cbQuote, step.agentArg.getArgValue("quote"));
			}
			if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("threads")))
			{
				GlobalVariables.selectComboValue(cbThreads, step.agentArg.getArgValue("threads"));
			}
			if (!GlobalVariables.isNullOrEmpty(step.agentArg.getArgValue("runMetrics")))
			{
				GlobalVariables.selectComboValue(cbRunCount, step.agentArg.getArgValue("runMetrics"));
			}
			// The handler is attached only after the stored connection has been selected. Attached
			// earlier, that selection would clear the catalog, schema and mappings just loaded.
			cbSourceConnection.SelectionChanged += new SelectionChangedEventHandler(CbSourceConnection_SelectionChanged);
			tbCopyCommand.Text = step.agentArg.getArgValue("copyCommand");
			try
			{
				// Failing to read the S3 connection names shows an error and leaves the combo
				// empty; construction continues.
				IEnumerable<string> queryValueTupleList = GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name='AWS S3' order by 1");
				foreach (string item in queryValueTupleList)
				{
					cbS3Connection.Items.Add(item);
				}
			}
			catch (SystemException ex)
			{
				GeneralWindow.MaestroMessageBox.Show("Error", "Failed to load AWS S3 connection list", ex.Message, ex.StackTrace, this);
			}
			// With exactly one S3 connection, it is preselected. The stored s3Connection value is
			// applied afterwards.
			if (cbS3Connection.Items.Count == 1)
			{
				cbS3Connection.SelectedIndex = 0;
			}
			GlobalVariables.selectComboValue(cbS3Connection, step.agentArg.getArgValue("s3Connection"));
			// Called directly so that an empty stored copy command is replaced by the default
			// template.
			tbCopyCommand_TextChanged(null, null);
		}

		/// <summary>
		/// A new source connection invalidates the catalog, schema, fetched tables and every
		/// mapping built from them, so all of these are reset.
		/// </summary>
		private void CbSourceConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			tbSourceCatalog.Text = "";
			tbSourceSchema.Text = "";
			lstTables.Clear();
			lstTarget.Clear();
			listTargetTables.ItemsSource = lstTarget;
		}

		/// <summary>
		/// Does nothing while the schema box is empty. Otherwise it fetches the table names over
		/// RPC for the selected connection, catalog and schema, rebinds the source list and clears
		/// all mappings. An exception stops the load at that point without a message, and the
		/// cursor is restored either way.
		/// </summary>
		private void refreshSourceTables()
		{
			GlobalVariables.CURSOR_BUSY();
			try
			{
				if (tbSourceSchema.Text.Length > 0)
				{
					lstTables.Clear();
					string[] onstageTableNames = MaestroService.MaestroServerRPC.client.getOnstageTableNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text, tbSourceSchema.Text);
					foreach (string item in onstageTableNames)
					{
						lstTables.Add(item);
					}
					listSourceTables.ItemsSource = lstTables;
					lstTarget.Clear();
				}
			}
			catch
			{
			}
			GlobalVariables.CURSOR_ACTIVE();
		}

		private void BtnSave_Click(object sender, RoutedEventArgs e)
		{
			if (check())
			{
				okPressed = true;
				// Hide, not Close, keeps the window and its controls usable after ShowDialog
				// returns.
				Hide();
			}
		}

		/// <summary>
		/// Checks run in this order: a copy command of at least 10 characters, the source fields,
		/// the target fields, then every mapping record. The first failure shows its message and
		/// returns false.
		/// </summary>
		private bool check()
		{
			if (tbCopyCommand.Text.Length < 10)
			{
				MessageBox.Show("Invalid copy command", "Error");
				return false;
			}
			if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
			{
				MessageBox.Show("Invalid or missing source items", "Error");
				return false;
			}
			if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
			{
				MessageBox.Show("Invalid or missing target schema", "Error");
				return false;
			}
			// Clearing the search rebinds both lists to everything (Contains("") is true), so the
			// user sees any record that fails.
			tbSearch.Text = "";
			TbSearch_TextChanged(null, null);
			bool flag = true;
			foreach (OnstageRecord item in lstTarget)
			{
				// No break here, so check() runs on every record even after one fails.
				if (!item.check())
				{
					flag = false;
				}
			}
			if (!flag)
			{
				// Loads column choices for records whose watermark list is still empty, so the
				// user can pick the missing columns.
				BtnRefreshMetaData_Click(null, null);
				MessageBox.Show("Invalid or missing watermark or key columns", "Error");
				return false;
			}
			return true;
		}

		private void BtnCancel_Click(object sender, RoutedEventArgs e)
		{
			okPressed = false;
			Hide();
		}

		/// <summary>
		/// Matching is case-insensitive and uses the lowercased text; a search for "ord" keeps both
		/// "Orders" and "order_items". The lists are bound to LINQ queries, not to the collections,
		/// which is why the edit handlers rebind to lstTarget.
		/// </summary>
		private void TbSearch_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				string textSearch = tbSearch.Text.ToLower();
				IEnumerable<string> itemsSource = from item_name in lstTables
					where item_name.ToLower().Contains(textSearch)
					select item_name;
				listSourceTables.ItemsSource = itemsSource;
			}
			catch
			{
			}
			try
			{
				string textSearch = tbSearch.Text.ToLower();
				IEnumerable<OnstageRecord> itemsSource2 = from item_name in lstTarget
					where item_name.sourceObject.ToLower().Contains(textSearch)
					select item_name;
				listTargetTables.ItemsSource = itemsSource2;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the same source and target checks as check(), then maps each selected source table.
		/// </summary>
		private void BtnAdd_Click(object sender, RoutedEventArgs e)
		{
			if (tbSourceCatalog.Text.Length == 0 || tbSourceSchema.Text.Length == 0 || cbSourceConnection.SelectedIndex < 0)
			{
				MessageBox.Show("Invalid or missing source items", "Error");
				return;
			}
			if (tbTargetCatalog.Text.Length == 0 || tbTargetSchema.Text.Length == 0)
			{
				MessageBox.Show("Invalid or missing target schema", "Error");
				return;
			}
			if (listSourceTables.SelectedItems.Count > 0)
			{
				foreach (string selectedItem in listSourceTables.SelectedItems)
				{
					addTable(selectedItem);
				}
			}
		}

		/// <summary>
		/// For catalog "dev", schema "public" and table "orders", the result is
		/// "dev/public/orders".
		/// </summary>
		private string getSourceName(string table_name)
		{
			return tbSourceCatalog.Text + "/" + tbSourceSchema.Text + "/" + table_name;
		}

		private string getTargetName(string table_name)
		{
			return tbTargetCatalog.Text + "/" + tbTargetSchema.Text + "/" + table_name;
		}

		/// <summary>
		/// Skips a table already mapped by source or target path. The list is rebound either way,
		/// which drops any search filter.
		/// </summary>
		private void addTable(string table_name)
		{
			if (!isTableMapped(table_name))
			{
				OnstageRecord item = new OnstageRecord(getSourceName(table_name), getTargetName(table_name), "");
				lstTarget.Add(item);
			}
			listTargetTables.ItemsSource = lstTarget;
		}

		/// <summary>
		/// The target side is compared with the record's editable target text box, so a target name
		/// typed in by the user also counts as taken.
		/// </summary>
		private bool isTableMapped(string table_name)
		{
			foreach (OnstageRecord item in lstTarget)
			{
				if (GlobalVariables.match(getSourceName(table_name), item.sourceObject))
				{
					return true;
				}
				if (GlobalVariables.match(getTargetName(table_name), item.tbTargetObject.Text))
				{
					return true;
				}
			}
			return false;
		}

		private void BtnClear_Click(object sender, RoutedEventArgs e)
		{
			lstTarget.Clear();
			listTargetTables.ItemsSource = lstTarget;
		}

		/// <summary>
		/// Selected items are copied first, because removing from lstTarget while enumerating
		/// SelectedItems would change the collection being enumerated.
		/// </summary>
		private void BtnDelete_Click(object sender, RoutedEventArgs e)
		{
			List<OnstageRecord> list = new List<OnstageRecord>();
			foreach (OnstageRecord selectedItem in listTargetTables.SelectedItems)
			{
				list.Add(selectedItem);
			}
			foreach (OnstageRecord item in list)
			{
				lstTarget.Remove(item);
			}
			listTargetTables.ItemsSource = lstTarget;
		}

		private void BtnBrowseSource_Click(object sender, RoutedEventArgs e)
		{
			if (cbSourceConnection.SelectedIndex >= 0)
			{
				// The browser is opened on the "onstage" platform for the chosen source
				// connection.
				SchemaBrowser schemaBrowser = new SchemaBrowser("onstage", GlobalVariables.getSelectedComboValue(cbSourceConnection), 3);
				schemaBrowser.Owner = this;
				schemaBrowser.ShowDialog();
				if (schemaBrowser.okPressed)
				{
					tbSourceCatalog.Text = schemaBrowser.catalogObject.catalogValue;
					tbSourceSchema.Text = schemaBrowser.catalogObject.schemaValue;
				}
				schemaBrowser.Close();
				GlobalVariables.CURSOR_ACTIVE();
				// The table list is reloaded only after a confirmed browse. Because it runs
				// whenever the schema is non-empty, it also clears the mappings.
				if (schemaBrowser.okPressed)
				{
					// The table list is reloaded only after a confirmed browse. Because it runs
					// whenever the schema is non-empty, it also clears the mappings.
					refreshSourceTables();
				}
			}
			else
			{
				MessageBox.Show("Please select source connection", "Error");
			}
		}

		private void BtnBrowseTarget_Click(object sender, RoutedEventArgs e)
		{
			// Target browsing uses the step's job type and platform connection, not the source
			// connection, and leaves the table lists alone.
			SchemaBrowser schemaBrowser = new SchemaBrowser(step.getJobType(), step.getJobWindow().getPlatformConnectionId(step), 3);
			schemaBrowser.Owner = this;
			schemaBrowser.ShowDialog();
			if (schemaBrowser.okPressed)
			{
				tbTargetCatalog.Text = schemaBrowser.catalogObject.catalogValue;
				tbTargetSchema.Text = schemaBrowser.catalogObject.schemaValue;
			}
			schemaBrowser.Close();
			GlobalVariables.CURSOR_ACTIVE();
		}

		/// <summary>
		/// Fills the key and watermark choices for each record whose watermark list is empty. It
		/// looks up the columns of the table named in the record's group header. Every column
		/// becomes a key candidate. Only integer, numeric, decimal, float, real, double, date and
		/// timestamp columns become watermark candidates. Both lists are sorted.
		/// </summary>
		private void BtnRefreshMetaData_Click(object sender, RoutedEventArgs e)
		{
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			try
			{
				foreach (OnstageRecord item in lstTarget)
				{
					// Records that already have watermark choices are skipped. A table with no
					// numeric or date columns keeps an empty watermark list, so it is looked up
					// again on every call.
					if (item.cbWatermarkColumns.Items.Count != 0)
					{
						continue;
					}
					item.cbKeyColumns.Items.Clear();
					item.cbWatermarkColumns.Items.Clear();
					GlobalVariables.CURSOR_BUSY();
					list.Clear();
					list2.Clear();
					List<SmartColumn> onstageIntegratorColumnNamesFromTableTemplate = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), GlobalVariables.getSelectedComboValue(cbSourceConnection), tbSourceCatalog.Text.Trim(), tbSourceSchema.Text.Trim(), item.grpName.Header.ToString(), "SELECT * FROM $TARGET $LIMIT_EXPRESSION");
					foreach (SmartColumn item2 in onstageIntegratorColumnNamesFromTableTemplate)
					{
						if (item2.sqlType == SQLTypes.INTEGER || item2.sqlType == SQLTypes.BIGINT || item2.sqlType == SQLTypes.NUMERIC || item2.sqlType == SQLTypes.DECIMAL || item2.sqlType == SQLTypes.DATE || item2.sqlType == SQLTypes.TIMESTAMP || item2.sqlType == SQLTypes.FLOAT || item2.sqlType == SQLTypes.REAL || item2.sqlType == SQLTypes.DOUBLE || item2.sqlType == SQLTypes.SMALLINT)
						{
							list2.Add(item2.tbColumnName.Text);
						}
						list.Add(item2.tbColumnName.Text);
					}
					item.cbKeyColumns.Items.Clear();
					item.cbWatermarkColumns.Items.Clear();
					foreach (string item3 in (from o in list
						orderby o
						select o).ToList())
					{
						item.addKeyColumn(item3);
					}
					foreach (string item4 in (from o in list2
						orderby o
						select o).ToList())
					{
						item.addWatermarkColumn(item4);
					}
					GlobalVariables.CURSOR_ACTIVE();
				}
			}
			catch
			{
			}
			// An exception stops processing of the remaining records, so the cursor is reset here
			// as well as inside the loop.
			GlobalVariables.CURSOR_ACTIVE();
		}

		private void btnAddManualTable_Click(object sender, RoutedEventArgs e)
		{
			SimpleInput simpleInput = new SimpleInput("Please enter name of table without schema path (case sensitive)");
			simpleInput.Owner = this;
			simpleInput.ShowDialog();
			if (!GlobalVariables.isNullOrEmpty(simpleInput.tbValue.Text))
			{
				// Unlike BtnAdd_Click, this path does not check the catalog and schema boxes, so
				// the paths are built from whatever they hold.
				addTable(simpleInput.tbValue.Text);
			}
			else
			{
				MessageBox.Show("Could not add a table");
			}
			simpleInput.Close();
		}

		private void cbS3Connection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				if (cbS3Connection.SelectedIndex >= 0)
				{
					tbParameters.Text = "";
					// Single quotes in the name are doubled before it is placed in the SQL
					// literal.
					AgentArg agentArg = new AgentArg(GlobalVariables.getQueryValueTupleAbc("select connection_parameters from t_connection_general where connection_name='" + cbS3Connection.SelectedValue.ToString().Replace("'", "''") + "'"));
					foreach (string item in agentArg.argListLine)
					{
						// Lists the first comma-separated field of each parameter line with a "$"
						// prefix; a line starting "access.key," becomes "$access.key".
						tbParameters.Text = tbParameters.Text + "$" + item.Split(',')[0] + "\n";
					}
				}
			}
			catch
			{
			}
		}

		private void tbCopyCommand_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Setting Text here raises this handler again, but the text is then non-empty, so it
			// stops after one pass.
			if (tbCopyCommand.Text.Trim().Length == 0)
			{
				tbCopyCommand.Text = "---------- Do not modify this section\r\ncopy $TARGET\r\nfrom 's3://$bucket.name/$dir.data/$guid/$file.name'\r\nignoreheader 1\r\ndelimiter '|'\r\ngzip\r\n---------- Credentials\r\naccess_key_id '$access.key'\r\nsecret_access_key '$secret.key'\r\n";
			}
		}
	}
}
