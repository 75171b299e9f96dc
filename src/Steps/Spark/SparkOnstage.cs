/*
 * Keeps the settings of a Spark onstage extraction step: a connection, catalog, schema, table or
 * view, a query template, a token encloser, a list of where conditions and runtime options.
 * initStepDetail reads them from a step-detail XML node, and updateStepDetail writes the same
 * element names back, so the two must change together. showInterface opens SparkOnstageWindow,
 * which takes the current fields as its starting state. On OK the step copies the dialog's
 * controls back into the fields and rebuilds the column lists. checkMiddle and getMetaData both
 * work on outputColumns.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Spark;
using BRALEVAN.UserControls;
using BRALEVAN.MaestroService;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    public class SparkOnstage : StepItem
    {
        public bool isView;
        /// <summary>
        /// Default template; the dialog refuses to browse unless the template contains both $TARGET
        /// and $LIMIT_EXPRESSION, matched without regard to case.
        /// </summary>
        public string queryTemplate = "SELECT * FROM $TARGET $LIMIT_EXPRESSION";

        //listbox data
        public List<string> whereConditionList;

        /// <summary>
        /// Set from the connection combo box through GlobalVariables.getSelectedComboConnectionId
        /// on OK, and matched back against the combo when the dialog opens.
        /// </summary>
        public string connectionName = "";

        //onstage specific variable that needs to be stored in xml
        public string catalogName = "";
        public string schemaName = "";
        public string tableName = "";
        /// <summary>
        /// Placed on both sides of a name by the dialog's quote helper; saved trimmed, so
        /// surrounding spaces are not stored.
        /// </summary>
        public string encloser = "\"";

        //runtime    
        public AgentArg agentArg = new();
        /// <summary>
        /// Stays true for a saved step without runtime elements, because initStepDetail ignores
        /// failures while reading them.
        /// </summary>
        public bool skipIfNoRows = true;

        public SparkOnstage(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public SparkOnstage(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // Entries read below are appended, so conditions already in the list are kept; the
                // list is created only when it is null.
                if (whereConditionList == null)
                {
                    whereConditionList = [];
                }

                // The indexer returns null for a missing element, so any absent required element
                // throws here. The catch then reports it and fails the load, and fields read
                // before it keep their new values.
                connectionName = stepDetailNode["connectionName"].InnerText;
                catalogName = stepDetailNode["catalogName"].InnerText;
                schemaName = stepDetailNode["schemaName"].InnerText;
                tableName = stepDetailNode["tableName"].InnerText;
                queryTemplate = stepDetailNode["queryTemplate"].InnerText;
                encloser = stepDetailNode["encloser"].InnerText;
                isView = GlobalVariables.isTrue(stepDetailNode["isView"].InnerText);
               
                foreach (XmlNode node in stepDetailNode.SelectNodes("whereCondition"))
                {
                    whereConditionList.Add(node["condition"].InnerText);
                }

                // Runtime elements are optional. If agentArg is missing, the exception ends the
                // block before skipIfNoRows is read, so both keep their current values.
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
            catch (Exception ex)
            {
                error(ex.Message);
                return false;
            }
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            if (whereConditionList == null)
            {
                whereConditionList = [];
            }

            // Element names here must match those read in initStepDetail. Each condition becomes a
            // whereCondition element holding one condition child, so two conditions give two
            // whereCondition siblings.
            stepDetailNode.AppendChild(doc.CreateElement("queryTemplate")).InnerText = queryTemplate;
            stepDetailNode.AppendChild(doc.CreateElement("connectionName")).InnerText = connectionName;
            stepDetailNode.AppendChild(doc.CreateElement("catalogName")).InnerText = catalogName;
            stepDetailNode.AppendChild(doc.CreateElement("schemaName")).InnerText = schemaName;
            stepDetailNode.AppendChild(doc.CreateElement("tableName")).InnerText = tableName;
            stepDetailNode.AppendChild(doc.CreateElement("isView")).InnerText = isView.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("encloser")).InnerText = encloser.Trim();

            foreach (string condition in whereConditionList)
            {
                XmlNode conditionNode = doc.CreateElement("whereCondition");
                conditionNode.AppendChild(doc.CreateElement("condition")).InnerText = condition;

                stepDetailNode.AppendChild(conditionNode);
            }

            //runtime
            stepDetailNode.AppendChild(doc.CreateElement("agentArg")).InnerText = agentArg.getArgData();
            stepDetailNode.AppendChild(doc.CreateElement("skipIfNoRows")).InnerText = skipIfNoRows.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            if (whereConditionList == null)
            {
                whereConditionList = [];
            }

            // The window copies the step's current values into its controls in its constructor.
            SparkOnstageWindow window = new(this);
            window.Owner = getOwner();
            window.ShowDialog();

            if (window.okPressed)
            {
                //connection
                connectionName = GlobalVariables.getSelectedComboConnectionId(window.cbConnection);

                //catalog
                catalogName = window.tbDatabase.Text;

                //schema object
                schemaName = window.tbSchema.Text;

                //object
                tableName = window.tbTable.Text;

                //criteria
                whereConditionList.Clear();

                //columns
                transitColumns.Clear();
                // Both column lists are rebuilt from the dialog, and the criteria list is refilled
                // with each condition trimmed, so surrounding spaces never reach the saved XML.
                outputColumns.Clear();

                foreach (SmartColumn smartColumn in window.container.lbColumns)
                {
                    transitColumns.Add(smartColumn.getColumnMeta());
                }

                foreach (WhereCondition condition in window.lbExtractionCriteria.Items)
                {
                    whereConditionList.Add(condition.tbCondition.Text.Trim());
                }

                queryTemplate = window.tbTemplate.Text;
                isView = window.checkView.IsChecked.GetValueOrDefault();
                encloser = window.tokenEncloser;
                // Called after transitColumns has been refilled. The step is then named after the
                // table text, so a table named sales gives a step named sales.
                copyTransitToOutput();
                setStepName(tableName);

                //runtime options
                skipIfNoRows = window.checkSkipIfNoRows.IsChecked.GetValueOrDefault();

            }
            // Runs for both OK and Cancel, since the dialog's buttons only hide the window; until
            // then its controls stay readable above.
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("onstage");
        }

        /// <summary>
        /// A missing column list is reported and fails the check.
        /// </summary>
        public override bool checkMiddle()
        {
            // Succeeds only when at least one output column exists; no other field is checked
            // here.
            if (outputColumns.Count == 0)
            {
                error("Missing columns");
                return false;
            }
            return true;
        }

        #region [START STEP TYPES]

        /// <summary>
        /// Marks this as an output step with none of the input roles.
        /// </summary>
        public override bool isOutputStep()
        {
            return true;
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

        #endregion

        #region [RETURN COLUMNS FOR NEXT STEPS]

        public override List<ColumnMeta> getMetaData()
        {
            // Returns the step's own list rather than a copy, so callers that change it change
            // this step's columns.
            return outputColumns;
        }

        #endregion
    }
}
