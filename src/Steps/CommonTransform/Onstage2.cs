/*
 * A canvas step that stores a source connection, catalog, schema, table, query template, thread
 * count, encloser, WHERE conditions and agent arguments, and saves and loads them through its
 * step-detail XML node. initStepDetail reads by element name what updateStepDetail appends. Its
 * showInterface does nothing, so fields change only through initStepDetail or direct assignment.
 * checkMiddle reports an error when there are no output columns but still returns true, and
 * getMetaData exposes outputColumns directly.
 */
using System.Xml;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
	public class Onstage2 : StepItem
	{
		public bool isView;

		/// <summary>
		/// Null until first used; initStepDetail and updateStepDetail create it before use.
		/// </summary>
		public List<string> whereConditionList;

		public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";

		public int maxThreads = 1;

		public string connectionName = "";

		public string catalogName = "";

		public string schemaName = "";

		public string tableName = "";

		public string encloser = "\"";

		public AgentArg agentArg = new AgentArg();

		public bool skipIfNoRows = true;

		public Onstage2(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{
		}

		public Onstage2(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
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
				// A missing required element or a non-numeric maxThreads throws into the outer
				// catch, leaving any earlier assignments in place.
				connectionName = stepDetailNode["connectionName"].InnerText;
				catalogName = stepDetailNode["catalogName"].InnerText;
				schemaName = stepDetailNode["schemaName"].InnerText;
				tableName = stepDetailNode["tableName"].InnerText;
				queryTemplate = stepDetailNode["queryTemplate"].InnerText;
				maxThreads = int.Parse(stepDetailNode["maxThreads"].InnerText);
				encloser = stepDetailNode["encloser"].InnerText;
				isView = GlobalVariables.isTrue(stepDetailNode["isView"].InnerText);
				// Each whereCondition element contributes its condition child's text, appended
				// after any existing entries.
				foreach (XmlNode selectNode in stepDetailNode.SelectNodes("whereCondition"))
				{
					whereConditionList.Add(selectNode["condition"].InnerText);
				}
				// Absent agentArg or skipIfNoRows elements are tolerated: the exception is
				// discarded, and the remaining values keep their defaults or previous values.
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
				// The error message is shown, and false signals that loading failed.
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
			stepDetailNode.AppendChild(doc.CreateElement("queryTemplate")).InnerText = queryTemplate;
			stepDetailNode.AppendChild(doc.CreateElement("maxThreads")).InnerText = maxThreads.ToString();
			stepDetailNode.AppendChild(doc.CreateElement("connectionName")).InnerText = connectionName;
			stepDetailNode.AppendChild(doc.CreateElement("catalogName")).InnerText = catalogName;
			stepDetailNode.AppendChild(doc.CreateElement("schemaName")).InnerText = schemaName;
			stepDetailNode.AppendChild(doc.CreateElement("tableName")).InnerText = tableName;
			stepDetailNode.AppendChild(doc.CreateElement("isView")).InnerText = isView.ToString();
			// The encloser is trimmed on save, so a value padded with spaces reloads without them.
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
		}

		/// <see cref="StepItem.setImage"/>
		public override void setImage()
		{
			// Selects the icon by the key "Onstage2".
			applyStepIcon("Onstage2");
		}

		/// <see cref="StepItem.checkMiddle"/>
		public override bool checkMiddle()
		{
			// An empty column list produces an error message, but execution falls through to
			// return true either way.
			if (outputColumns.Count == 0)
			{
				error("Missing columns");
			}
			return true;
		}

		/// <see cref="StepItem.isOutputStep"/>
		public override bool isOutputStep()
		{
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
			// Returns the same list instance the step holds, not a copy.
			return outputColumns;
		}
	}
}
