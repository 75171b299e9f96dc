/*
 * Edits a target-table step through a dialog. The constructor copies the step's fields into the
 * controls and fills the column container and the mapping list from the step. Window_Loaded then
 * fills the blob connection list, restores the stored stage connection, looks up the file format
 * and restores the watermark query. Choosing a blob connection fills the data source from that
 * connection's parameters. OK runs check() and only hides the window, so the caller can still read
 * the controls and getLoadOptionsArg() after ShowDialog returns; Cancel closes the window. The two
 * refresh buttons rebuild the columns from the upstream step and the mapping rows from those
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;


namespace BRALEVAN.Steps.Pipeline
{
	/// <summary>
	/// Interaction logic for JdbcTargetSynapseWindow.xaml
	/// </summary>
	public partial class JdbcTargetSynapseWindow : Window
	{
		JdbcTargetSynapse step;
		/// <summary>
		/// Stays false unless OK passes check(); callers test it after ShowDialog returns.
		/// </summary>
		public bool okPressed = false;
		/// <summary>
		/// Holds the editable column list; check(), refresh and the map rebuild all read its
		/// lbColumns.
		/// </summary>
		public ColumnContainer container = new ColumnContainer();
		public JdbcTargetSynapseWindow(JdbcTargetSynapse stepInput)
		{
			InitializeComponent();
			GlobalVariables.ApplyStepWindowIcon(this);
			step = stepInput;
			GlobalVariables.setNumberRule(tbThreads);

			// Only the step's platform ID is offered, and when the combo starts empty this single
			// item is selected automatically.
			this.cbConnection.Items.Add(step.getPlatformID());
			if (cbConnection.Items.Count == 1)
			{
				cbConnection.SelectedIndex = 0;
			}

			GlobalVariables.selectComboValue(cbConnection, step.connection);
			this.tbCatalog.Text = step.catalog;
			this.tbSchema.Text = step.schema;
			this.tbTable.Text = step.table;
			this.tbThreads.Text = step.threads;
			// The step stores truncate as text, so it is converted to a bool for the checkbox.
			this.checkTruncate.IsChecked = GlobalVariables.isTrue(step.truncate);
			
			this.gridColumns.Children.Add(container);
			container.Margin = new Thickness(0,0,0,0);
			container.btnRefresh.Visibility = Visibility.Visible;
			container.btnRefresh.Click += btnRefresh_Click;
			foreach (MetaData.ColumnMeta item in step.transitColumns)
			{
				container.add(item.getSmartColumn());
			}

			this.container.showOptions(step);
			// These keys are the same ones getLoadOptionsArg writes, so a saved step round-trips
			// its checkbox states.
			this.checkExistingTable.IsChecked = step.loadOptionsArg.getBool("target.exists");
			this.checkKeepTransient.IsChecked = step.loadOptionsArg.getBool("keep.temp");

			// Each saved link becomes one mapping row.
			this.listColumnMap.Items.Clear();
			foreach (MetaData.ColumnLinker link in step.columnMapper.links)
			{
				UserControls.ColumnMap cMap = link.getColumnMap();               
				this.listColumnMap.Items.Add(cMap);
			}
				
			container.enableColumnResize();
		}

		private void btnRefresh_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only the first incoming arrow is used; a step with no input makes the indexing
				// throw, and the catch below shows that error.
				StepItem source = step.getSourceArrows()[0].sourceItem;
				if (source is JdbcSource)
				{
					JdbcSource jdbcSource = (JdbcSource)source;
					// The source's select query is passed so the column list is derived from what
					// the source actually selects.
					string sql = jdbcSource.getSelectQuery(5);
					this.container.lbColumns.Clear();
					foreach (SmartColumn item in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(
						step.getJobType(),
						jdbcSource.sourceConnection,
						jdbcSource.sourceCatalog,
						jdbcSource.sourceSchema,
						jdbcSource.sourceTable,
						sql))
					{
						// Each column is cloned before its data type is set for the job type, so
						// the source step's own columns stay unchanged.
						SmartColumn c = item.clone();
						c.setOnstageDataType(step.getJobType());
						this.container.lbColumns.Add(c);
                    }
                }
				else if (source is DataSource)
				{
					DataSource dataSource = (DataSource)source;
					this.container.lbColumns.Clear();
					foreach (SmartColumn item in dataSource.getSmartColumns())
					{
						SmartColumn c = item.clone();
						c.setOnstageDataType(step.getJobType());
						this.container.lbColumns.Add(c);
                    }
				}
				else
				{
					// Any other source type leaves the current columns untouched and returns
					// before showOptions runs.
					MessageBox.Show("Requires source step to be jdbc source");
					return;
				}
				container.showOptions(step);
            }
			catch(SystemException ex)
			{
				MaestroMessageBox.Show("Error", ex, this);
			}
		}
		/// <summary>
		/// Returns false at the first failing rule after showing a message. Text is trimmed, so a
		/// whitespace-only catalog fails. The data source and file format each need at least two
		/// characters; for example, a data source of "x" is rejected.
		/// </summary>
		private bool check()
		{
			if (cbConnection.SelectedIndex < 0)
			{
				MessageBox.Show("Missing connection");
				return false;
			}
			if (this.tbCatalog.Text.Trim().Length == 0)
			{
				MessageBox.Show("Missing catalog");
				return false;
			}
			if (this.tbSchema.Text.Trim().Length == 0)
			{
				MessageBox.Show("Missing schema");
				return false;
			}
			if (this.tbTable.Text.Trim().Length == 0)
			{
				MessageBox.Show("Missing table");
				return false;
			}
			if (this.tbThreads.Text.Trim().Length == 0)
			{
				MessageBox.Show("Missing loader thread count");
				return false;
			}
			if (container.lbColumns.Count == 0)
			{
				MessageBox.Show("Missing column(s)");
				return false;
			}

			foreach (SmartColumn item in container.lbColumns)
			{
				if (!item.check())
				{
					MessageBox.Show("Invalid column: " + item.tbColumnName.Text);
					return false;
				}
			}

			if (this.cbBlobConnection.SelectedIndex < 0)
			{
				MessageBox.Show("Blob connection is missing");
				return false;
			}
			if (this.tbDataSource.Text.Length < 2 || this.tbFileFormat.Text.Length < 2)
			{
				MessageBox.Show("Data source and/or file format is missing");
				return false;
			}
			return true;
		}
		private void btnBrowse_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The table name is taken from the browser only for type 1, when the
				// existing-table box is ticked; otherwise it is cleared so a new name can be
				// typed.
				int browseType = 1;
				if(this.checkExistingTable.IsChecked==false)
				{
					browseType = 3;
				}
				SchemaBrowser sb = new SchemaBrowser(step.getJobType(), cbConnection.SelectedValue.ToString(), browseType);
				sb.Owner = this;
				sb.ShowDialog();
				if (sb.okPressed)
				{
					this.tbCatalog.Text = sb.catalogObject.catalogValue;
					this.tbSchema.Text = sb.catalogObject.schemaValue;
					if (browseType == 1)
					{
						this.tbTable.Text = sb.catalogObject.tableValue;
					}
					else
					{
						this.tbTable.Text = "";
					}
				}
				sb.Close();
			}
			catch
			{ }
		}
		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			if (check())
			{
				okPressed = true;
				// Hide rather than Close keeps the window and its controls readable by the caller.
				Hide();
			}
		}
		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			okPressed = false;
			Close();
		}
		public MetaData.AgentArg getLoadOptionsArg()
		{
			MetaData.AgentArg block = new MetaData.AgentArg();
			// An unchecked or indeterminate box becomes "False"; a ticked box becomes "True".
			block.addArg("target.exists", this.checkExistingTable.IsChecked.GetValueOrDefault().ToString());
			block.addArg("keep.temp", this.checkKeepTransient.IsChecked.GetValueOrDefault().ToString());

			// This relies on check() having ensured that a blob connection is selected.
			block.addArg("stage.connection", this.cbBlobConnection.SelectedValue.ToString());
			block.addArg("data.source", this.tbDataSource.Text);
			block.addArg("file.format", this.tbFileFormat.Text);
			block.addArg("delta.watermark.query", this.tbDeltaWatermarkQuery.Text);
			return block;
		}

		private void btnRefreshColumnMap_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// One row is built per container column, starting with the placeholder target
				// "<empty>".
				this.listColumnMap.Items.Clear();
				foreach (SmartColumn item in container.lbColumns)
				{
					UserControls.ColumnMap cMap = new UserControls.ColumnMap(item.tbColumnName.Text, "<empty>");
					this.listColumnMap.Items.Add(cMap);
				}

				if (this.checkExistingTable.IsChecked==true)
				{
					// When the target exists, its column names come from a query with where 1=0,
					// which returns columns but no rows. Embedded double quotes are doubled, so a
					// table named a"b is written as "a""b".
					foreach (SmartColumn item in GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(step.getJobType(), this.cbConnection.SelectedValue.ToString(), tbCatalog.Text, tbSchema.Text, tbTable.Text, "select * from \"" + tbSchema.Text.Replace("\"", "\"\"") + "\".\"" + tbTable.Text.Replace("\"", "\"\"") + "\" where 1=0"))
					{
						SmartColumn c = item.clone();
						// Every row's combo receives every target column, so each source can map
						// to any of them.
						foreach (UserControls.ColumnMap cMap in listColumnMap.Items)
						{
							cMap.cbTargetColumn.Items.Add(c.tbColumnName.Text);
						}
					}

					foreach (UserControls.ColumnMap cMap in listColumnMap.Items)
					{
						// Preselects the target whose name matches the source column, where one
						// exists.
						GlobalVariables.selectComboValue(cMap.cbTargetColumn, cMap.tbSourceColumn.Text);
					}
				}
				else
				{
					// For a new table, the target columns are the container's own columns.
					foreach (SmartColumn item in container.lbColumns)
					{
						foreach (UserControls.ColumnMap cMap in listColumnMap.Items)
						{
							cMap.cbTargetColumn.Items.Add(item.tbColumnName.Text);
						}
					}

					foreach (UserControls.ColumnMap cMap in listColumnMap.Items)
					{
						GlobalVariables.selectComboValue(cMap.cbTargetColumn, cMap.tbSourceColumn.Text);
					}
				}

				// The check handler ignores its arguments, so null is passed for both.
				btnCheckMap_Click(null, null);

			}
			catch (System.SystemException ex)
			{
				MaestroMessageBox.Show("Error", "Failed to refresh column map", ex.Message, ex.StackTrace, this);
			}
		}
		private void btnCheckMap_Click(object sender, RoutedEventArgs e)
		{
			// All rows are reset first, because flagDuplicateTargets compares each row against the whole
			// list.
			foreach (object item in this.listColumnMap.Items)
			{
				((UserControls.ColumnMap)item).clearFlag();
			}

			// Each row is compared with the whole list, so a target chosen by two rows flags both
			// of them.
			foreach (object item in this.listColumnMap.Items)
			{
				((UserControls.ColumnMap)item).flagDuplicateTargets(this.listColumnMap);
			}
		}


		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				this.cbBlobConnection.Items.Clear();
				// If the lookup fails, the combo stays empty and check() will later reject the
				// missing blob connection.
				List<string> c = GlobalVariables.getQueryValueTupleList("select connection_name from public.t_connection_general where connection_type_name = 'AZURE BLOB'").ToList();
				foreach (string item in c)
				{
					this.cbBlobConnection.Items.Add(item);
				}
			}
			catch { }

			// Setting the selection raises SelectionChanged, which fills the data source. A stored
			// stage connection then overrides this default.
			if (cbBlobConnection.Items.Count == 1)
			{
				cbBlobConnection.SelectedIndex = 0;
			}
			if (step.loadOptionsArg.hasValue("stage.connection"))
			{
				GlobalVariables.selectComboValue(cbBlobConnection, step.loadOptionsArg.getArgValue("stage.connection"));
			}
			try
			{
				// The first matching row is used. If there is no match, the indexing throws, the
				// error is shown and the file format box keeps its text.
				tbFileFormat.Text = GlobalVariables.getQueryTupleList(step.getJobWindow().getPlatformConnectionId(step), "default", "select top 100 name from sys.external_file_formats where upper(name)='SOLVOVEL_PARQUET_SNAPPY'")[0];
			}
			catch(Exception ex)
			{
				MaestroMessageBox.Show("Error", ex, this);
			}
			if(step.loadOptionsArg.hasValue("delta.watermark.query"))
			{
				tbDeltaWatermarkQuery.Text = step.loadOptionsArg.getArgValue("delta.watermark.query");
			}
		}

		private void cbBlobConnection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A cleared selection exits early and leaves the data source as it was.
			if (cbBlobConnection.SelectedIndex < 0)
			{
				return;
			}
			try
			{
				// Parameters are read from the selected blob connection.
				AgentArg a1 = new AgentArg(GlobalVariables.getQueryValueTupleAbc("select connection_parameters from public.t_connection_general where connection_name = '" + cbBlobConnection.SelectedValue.ToString().Replace("'", "''") + "'"));
				if (a1.hasValue("datasource.location.name"))
				{
					this.tbDataSource.Text = a1.getArgValue("datasource.location.name");
				}
				else
				{
					// The data source box keeps its previous text, so check() rejects it if that
					// text is shorter than two characters.
					MessageBox.Show("Data source location name not defined for blob connection "+cbBlobConnection.SelectedValue.ToString()+"\n\nPlease add value for datasource.location.name on blob connection configuration");
				}
			}
			catch
			{ }
		}
	}
}
