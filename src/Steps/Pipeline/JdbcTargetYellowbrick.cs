/*
 * Defines a pipeline step that writes to a JDBC target table. The step keeps its connection,
 * location, thread count, truncate flag and load options, and saves and loads them as named XML
 * child elements. showInterface opens an editing dialog and copies its values back only when OK
 * was pressed. At that point it rebuilds transitColumns and the column mapper links and renames
 * the step "TGT.<table>". The step reports itself as neither an input nor an output step, with
 * feature type "ptarget".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using System.Transactions;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.Pipeline
{
	public class JdbcTargetYellowbrick : StepItem
	{
		public string connection = "";
		/// <summary>
		/// Null means not loaded yet; it is filled from the job's $LOAD_COMMAND setting on the
		/// first save or dialog open.
		/// </summary>
		public string options = null;
		public string catalog = "DEFAULT";
		public string schema = "ADMIN";
		public string table = "";
		public string threads = "1";
		/// <summary>
		/// Held as the text "True" or "False".
		/// </summary>
		public string truncate = "False";
		public AgentArg loadOptionsArg = new AgentArg();
		public JdbcTargetYellowbrick(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{
		}

		public JdbcTargetYellowbrick(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
		{

		}
		public override bool initStepDetail(XmlNode stepDetailNode)
		{
			// XmlNode's indexer returns null for a missing element, so each name here must match
			// one written by updateStepDetail, or InnerText throws.
			connection = stepDetailNode["connection"].InnerText;

			catalog = stepDetailNode["catalog"].InnerText;
			schema = stepDetailNode["schema"].InnerText;
			table = stepDetailNode["table"].InnerText;
			threads = stepDetailNode["threads"].InnerText;
			truncate = stepDetailNode["truncate"].InnerText;
			// Rebuilt from the text that getArgData produced when the step was saved.
			loadOptionsArg = new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
			return true;
		}

		public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
		{
			if(options==null)
			{
				options = getJobWindow().configArg.getArgValue("$LOAD_COMMAND");
			}
			stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = this.connection;
			stepDetailNode.AppendChild(doc.CreateElement("catalog")).InnerText = this.catalog;
			stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = this.schema;
			stepDetailNode.AppendChild(doc.CreateElement("table")).InnerText = this.table;
			stepDetailNode.AppendChild(doc.CreateElement("threads")).InnerText = this.threads;
			stepDetailNode.AppendChild(doc.CreateElement("truncate")).InnerText = this.truncate;
			stepDetailNode.AppendChild(doc.CreateElement("loadOptionsArg")).InnerText = loadOptionsArg.getArgData();
		}
		
		public override void showInterface(object sender, System.EventArgs e)
		{
			if (options == null)
			{
				options = getJobWindow().configArg.getArgValue("$LOAD_COMMAND");
			}
			JdbcTargetYellowbrickWindow w = new JdbcTargetYellowbrickWindow(this);
			w.Owner = getOwner();
			w.ShowDialog();
			if (w.okPressed)
			{
				try
				{
					// An exception here is swallowed, so fields assigned before it keep their new
					// values and later ones keep their old values.
					connection = w.cbConnection.SelectedValue.ToString();
					catalog = w.tbCatalog.Text.Trim();
					schema = w.tbSchema.Text.Trim();
					table = w.tbTable.Text.Trim();
					threads = w.tbThreads.Text.Trim();
					if (w.checkTruncate.IsChecked.GetValueOrDefault())
					{
						truncate = "True";
					}
					else
					{
						truncate = "False";
					}
					copyArrowToInput();
					transitColumns.Clear();
					foreach (SmartColumn c in w.container.lbColumns)
					{
						transitColumns.Add(c.getColumnMeta());
					}

					loadOptionsArg = w.getLoadOptionsArg();

					// The mapper is cleared first and then gets one link per dialog row, with the
					// combo's current text as the target.
					columnMapper.clear();
					foreach (ColumnMap item in w.listColumnMap.Items)
					{
						columnMapper.addLink(item.tbSourceColumn.Text, item.cbTargetColumn.Text);
					}


					setStepName("TGT."+ w.tbTable.Text.Trim());
				}
				catch { }
				
			}
			// Closed here because the dialog only hides itself on OK.
			w.Close();
		}
		public override bool checkMiddle()
		{
			// An empty column list is reported through error().
			if (transitColumns.Count == 0)
			{
				error("Missing metadata columns");
			}
			return true;
		}

		public override bool isOutputStep()
		{
			return false;
		}

		public override bool isInputStep1()
		{
			return false;
		}

		public override bool isInputStep2()
		{
			return false;
		}
		public override bool isInputStepX()
		{
			return false;
		}

		public override string getFeatureType()
		{
			return "ptarget";
		}
		public override bool alterTargetPlatformID(string old_id, string platform_id)
		{
			// Rebinds the target only when it uses the old platform ID, and returns whether it
			// did.
			if (GlobalVariables.match(old_id, this.connection))
			{
				this.connection = platform_id;
				return true;
			}
			return false;

		}
	}
}
