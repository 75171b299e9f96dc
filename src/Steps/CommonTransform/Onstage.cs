/*
 * A canvas step that holds a source connection, catalog, schema and table, a query template, a
 * thread count, an identifier encloser, WHERE conditions and agent arguments, and round-trips them
 * through its step-detail XML node. initStepDetail reads the child elements that updateStepDetail
 * writes, and it looks each one up by name. showInterface opens a modal dialog and, on OK, copies
 * its controls into these fields, rebuilds the transit and output columns, and names the step
 * after the table. The step reports itself as neither an input nor an output step, and it exposes
 * outputColumns as its metadata, which checkMiddle requires to be non-empty.
 */
using System.Xml;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.CommonTransform
{
	public class Onstage : StepItem
	{
		public bool isView;

		/// <summary>
		/// Starts null, so every method that uses it creates it first; each entry is one condition
		/// text, saved as a whereCondition element with a condition child.
		/// </summary>
		public List<string> whereConditionList;

		/// <summary>
		/// Kept as plain text with its placeholders intact; it is saved and reloaded verbatim and
		/// replaced by the dialog's template text when OK is pressed.
		/// </summary>
		public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";

		public int maxThreads = 1;

		public string connectionName = "";

		public string catalogName = "";

		public string schemaName = "";

		public string tableName = "";

		/// <summary>
		/// Defaults to a double quote; it is trimmed when saved, so surrounding whitespace does not
		/// survive a save and reload.
		/// </summary>
		public string encloser = "\"";

		public AgentArg agentArg = new AgentArg();

		/// <summary>
		/// Defaults to true and keeps its current value when the saved XML has no skipIfNoRows
		/// element.
		/// </summary>
		public bool skipIfNoRows = true;

		public Onstage(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{
		}

		public Onstage(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
		{
		}

		/// <see cref="StepItem.initStepDetail(XmlNode)"/>
		public override bool initStepDetail(XmlNode stepDetailNode)
		{
			try
			{
				if (whereConditionList == null)
				{
					whereConditionList = new List<string>();
				}
				// A missing required element makes the indexer return null, so InnerText throws
				// into the outer catch; fields assigned before that point keep their new values,
				// and a non-numeric maxThreads fails the same way in int.Parse.
				connectionName = stepDetailNode["connectionName"].InnerText;
				catalogName = stepDetailNode["catalogName"].InnerText;
				schemaName = stepDetailNode["schemaName"].InnerText;
				tableName = stepDetailNode["tableName"].InnerText;
				queryTemplate = stepDetailNode["queryTemplate"].InnerText;
				maxThreads = int.Parse(stepDetailNode["maxThreads"].InnerText);
				encloser = stepDetailNode["encloser"].InnerText;
				isView = GlobalVariables.isTrue(stepDetailNode["isView"].InnerText);
				// Conditions are appended to whatever the list already holds, in document order.
				foreach (XmlNode selectNode in stepDetailNode.SelectNodes("whereCondition"))
				{
					whereConditionList.Add(selectNode["condition"].InnerText);
				}
				// These two elements are optional: if either is absent, the exception is swallowed
				// here and loading still succeeds; if agentArg parses but skipIfNoRows is missing,
				// only agentArg changes.
				try
				{
					agentArg = new AgentArg(stepDetailNode["agentArg"].InnerText);
					skipIfNoRows = GlobalVariables.isTrue(stepDetailNode["skipIfNoRows"].InnerText);
				}
				catch
				{
				}
				return true;
			}
			catch (System.Exception ex)
			{
				// The failure is reported through error, and false tells the caller the detail did
				// not load.
				error(ex.Message);
				return false;
			}
		}

		/// <see cref="StepItem.updateStepDetail(ref XmlDocument,ref XmlNode)"/>
		public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
		{
			if (whereConditionList == null)
			{
				whereConditionList = new List<string>();
			}
			// Element order here need not match the read order, because initStepDetail finds
			// elements by name; booleans are written with bool.ToString and read back through
			// GlobalVariables.isTrue.
			stepDetailNode.AppendChild(doc.CreateElement("queryTemplate")).InnerText = queryTemplate;
			stepDetailNode.AppendChild(doc.CreateElement("maxThreads")).InnerText = maxThreads.ToString();
			stepDetailNode.AppendChild(doc.CreateElement("connectionName")).InnerText = connectionName;
			stepDetailNode.AppendChild(doc.CreateElement("catalogName")).InnerText = catalogName;
			stepDetailNode.AppendChild(doc.CreateElement("schemaName")).InnerText = schemaName;
			stepDetailNode.AppendChild(doc.CreateElement("tableName")).InnerText = tableName;
			stepDetailNode.AppendChild(doc.CreateElement("isView")).InnerText = isView.ToString();
			stepDetailNode.AppendChild(doc.CreateElement("encloser")).InnerText = encloser.Trim();
			foreach (string whereCondition in whereConditionList)
			{
				XmlNode newChild = doc.CreateElement("whereCondition");
				newChild.AppendChild(doc.CreateElement("condition")).InnerText = whereCondition;
				stepDetailNode.AppendChild(newChild);
			}
			stepDetailNode.AppendChild(doc.CreateElement("agentArg")).InnerText = agentArg.getArgData();
			stepDetailNode.AppendChild(doc.CreateElement("skipIfNoRows")).InnerText = skipIfNoRows.ToString();
		}

		/// <see cref="StepItem.showInterface(object,System.EventArgs)"/>
		public override void showInterface(object sender, System.EventArgs e)
		{
			if (whereConditionList == null)
			{
				whereConditionList = new List<string>();
			}
			// ShowDialog blocks until the window closes, and fields change only when okPressed is
			// set.
			OnstageWindow onstageWindow = new OnstageWindow(this);
			onstageWindow.Owner = getOwner();
			onstageWindow.ShowDialog();
			if (onstageWindow.okPressed)
			{
				connectionName = GlobalVariables.getSelectedComboConnectionId(onstageWindow.cbConnection);
				catalogName = onstageWindow.tbDatabase.Text;
				schemaName = onstageWindow.tbSchema.Text;
				tableName = onstageWindow.tbTable.Text;
				// All three lists are cleared before refilling so the step mirrors the dialog
				// exactly, with no stale columns or conditions.
				whereConditionList.Clear();
				transitColumns.Clear();
				outputColumns.Clear();
				foreach (SmartColumn lbColumn in onstageWindow.container.lbColumns)
				{
					transitColumns.Add(lbColumn.getColumnMeta());
				}
				foreach (WhereCondition item in onstageWindow.lbExtractionCriteria.Items)
				{
					whereConditionList.Add(item.tbCondition.Text.Trim());
				}
				queryTemplate = onstageWindow.tbTemplate.Text;
				// A selection that is not numeric makes int.Parse throw here.
				maxThreads = int.Parse(GlobalVariables.getSelectedComboValue(onstageWindow.cbMaxThreads));
				isView = onstageWindow.checkView.IsChecked.GetValueOrDefault();
				encloser = onstageWindow.tokenEncloser;
				// Runs after transitColumns is refilled, so checkMiddle and getMetaData see the
				// new columns.
				copyTransitToOutput();
				setStepName(tableName);
				// Adds or updates the compression entry, then stores the whole argument string as
				// a global property under a fixed key.
				agentArg.addArg("compression", GlobalVariables.getSelectedComboValue(onstageWindow.cbCompression));
				skipIfNoRows = onstageWindow.checkSkipIfNoRows.IsChecked.GetValueOrDefault();
				GlobalVariables.setProperty("SNOWFLAKE-ONSTAGE", agentArg.getArgData());
			}
			onstageWindow.Close();
		}

		/// <see cref="StepItem.setImage"/>
		public override void setImage()
		{
			applyStepIcon("onstage");
		}

		/// <see cref="StepItem.checkMiddle"/>
		public override bool checkMiddle()
		{
			// Missing columns raise an error message and fail the check.
			if (outputColumns.Count == 0)
			{
				error("Missing columns");
				return false;
			}
			return true;
		}

		/// <see cref="StepItem.isOutputStep"/>
		public override bool isOutputStep()
		{
			// This step and its siblings below answer false to all four role queries.
			return false;
		}

		/// <see cref="StepItem.isInputStep1"/>
		public override bool isInputStep1()
		{
			return false;
		}

		/// <see cref="StepItem.isInputStep2"/>
		public override bool isInputStep2()
		{
			return false;
		}

		/// <see cref="StepItem.isInputStepX"/>
		public override bool isInputStepX()
		{
			return false;
		}

		/// <see cref="StepItem.getMetaData"/>
		public override List<ColumnMeta> getMetaData()
		{
			// Returns the live list, so changes made by the caller affect this step.
			return outputColumns;
		}
	}
}
