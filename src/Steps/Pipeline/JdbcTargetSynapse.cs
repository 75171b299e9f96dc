/*
 * Defines a pipeline JDBC target step. It saves its connection, catalog, schema, table, thread
 * count, truncate flag and load-option arguments as child elements of its step detail node.
 * initStepDetail reads the same element names that updateStepDetail writes, so both must change
 * together. showInterface copies dialog values back only after OK, also replacing the transit
 * columns and column links and renaming the step to schema.table. The step reports itself as
 * neither input nor output, with feature type "ptarget".
 */
using System;
using System.Xml;
using System.Windows.Controls;
using System.Windows;
using MahApps.Metro.IconPacks;

using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetSynapse : StepItem
    {
        //<defined by interface>
        public String options = "COPY INTO $TARGET FROM $STAGEPATH \r\nFILE_FORMAT=$SYSTEM_DEFAULT_DATABASE.PUBLIC.CORELLI_FORMAT_PIPE0";
        public String connection = "";
        public String catalog = "";
        public String schema = "";
        public String table = "";
        public String threads = "1";
        /// <summary>
        /// Stored as the strings "True" or "False" rather than a bool.
        /// </summary>
        public String truncate = "False";
        /// <summary>
        /// Serialized with getArgData and restored through the AgentArg string constructor.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetSynapse(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }
        public JdbcTargetSynapse(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        /// <summary>
        /// XmlNode's indexer returns null for a missing child, so every element below must exist or
        /// reading InnerText throws.
        /// </summary>
        public override Boolean initStepDetail(XmlNode stepDetailNode)
        {
            connection = stepDetailNode["connection"].InnerText;
            catalog = stepDetailNode["catalog"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            table = stepDetailNode["table"].InnerText;
            threads = stepDetailNode["threads"].InnerText;
            truncate = stepDetailNode["truncate"].InnerText;
            loadOptionsArg = new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }
        /// <summary>
        /// Each value is appended as a new child element, with loadOptionsArg flattened to its
        /// string form.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("catalog")).InnerText = catalog;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = schema;
            stepDetailNode.AppendChild(doc.CreateElement("table")).InnerText = table;
            stepDetailNode.AppendChild(doc.CreateElement("threads")).InnerText = threads;
            stepDetailNode.AppendChild(doc.CreateElement("truncate")).InnerText = truncate;
            stepDetailNode.AppendChild(doc.CreateElement("loadOptionsArg")).InnerText = loadOptionsArg.getArgData();
        }
        public override void showInterface(Object sender, EventArgs e)
        {
            JdbcTargetSynapseWindow window = new JdbcTargetSynapseWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                try
                {
                    // Assignments run in order inside the try, so an exception part-way leaves
                    // earlier fields updated and later ones unchanged.
                    connection = window.cbConnection.SelectedValue.ToString();
                    catalog = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    table = window.tbTable.Text.Trim();
                    threads = window.tbThreads.Text.Trim();
                    // An indeterminate checkbox is saved as "False".
                    if (window.checkTruncate.IsChecked == true)
                    {
                        truncate = "True";
                    }
                    else
                    {
                        truncate = "False";
                    }


                    // The input arrows are copied before the columns and links below are replaced.
                    copyArrowToInput();

                    // Transit columns are replaced wholesale with the dialog's current column
                    // list.
                    transitColumns.Clear();
                    foreach (SmartColumn column in window.container.lbColumns)
                    {
                        transitColumns.Add(column.getColumnMeta());
                    }
                    loadOptionsArg = window.getLoadOptionsArg();
                    MessageBox.Show(loadOptionsArg.getArgData());

                    // Links are rebuilt from each row's source text and the target combo's
                    // displayed text.
                    columnMapper.clear();
                    foreach (ColumnMap map in window.listColumnMap.Items)
                    {
                        columnMapper.addLink(map.tbSourceColumn.Text, map.cbTargetColumn.Text);
                    }

                    // E.g. schema "dbo" and table "sales" give the step name "dbo.sales".
                    setStepName(window.tbSchema.Text.Trim() + "." + window.tbTable.Text.Trim());
                }
                catch (System.Exception)
                {

                }
            }
            // The window is closed here whether or not OK was pressed.
            window.Close();
        }
        /// <summary>
        /// Must implement
        /// </summary>
        public override void setImage()
        {
            applyStepIcon(stepType);
        }

        public override Boolean checkMiddle()
        {
            if (transitColumns.Count == 0)
            {
                error("Missing metadata columns");
            }
            return true;
        }

        /// <summary>
        /// Override where applicable
        /// </summary>
        /// <returns></returns>
        public override Boolean isOutputStep()
        {
            return false;
        }

        /// <summary>
        /// Override where applicable
        /// </summary>
        /// <returns></returns>
        public override Boolean isInputStep1()
        {
            return false;
        }

        /// <summary>
        /// Override where applicable
        /// </summary>
        /// <returns></returns>
        public override Boolean isInputStep2()
        {
            return false;
        }
        /// <summary>
        /// Override where applicable
        /// </summary>
        /// <returns></returns>
        public override Boolean isInputStepX()
        {
            return false;
        }

        public override string getFeatureType()
        {
            return "ptarget";
        }
        //</defined by interface>

        public override bool alterTargetPlatformID(string old_id, string platform_id)
        {
            // Only a step whose connection matches old_id is repointed; true tells the caller this
            // step changed.
            if (GlobalVariables.match(old_id, connection))
            {
                connection = platform_id;
                return true;
            }
            return false;
        }
    }
}
