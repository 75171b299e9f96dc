/*
 * Defines a pipeline step that loads data into a Greenplum target over JDBC. Its settings are held
 * as strings and written to, and read back from, child elements of the step's detail XML.
 * `showInterface` opens the editor window and, on OK, copies its values, column metadata, load
 * options and column mappings back into the step. The step reports the "ptarget" feature type and
 * answers false to every input and output test.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetGreenplum : StepItem
    {
        /// <summary>
        /// Default load command template with $-prefixed placeholders. It is not among the elements
        /// saved by `updateStepDetail`.
        /// </summary>
        public string options = "CREATE EXTERNAL TABLE $EXTERNAL_TABLE (like $TARGET) \r\n" +
                "LOCATION ('gpfdist://$INTEGRATOR_HOST:$GPFDISTPORT/$FILENAME') \r\n" +
                "FORMAT 'TEXT' (DELIMITER '|' null '' HEADER)";
        public string connection = "";
        public string catalog = "DEFAULT";
        public string schema = "ADMIN";
        public string table = "";
        public string threads = "1";
        /// <summary>
        /// Stored as the string "True" or "False", not as a bool.
        /// </summary>
        public string truncate = "False";
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetGreenplum(Canvas in_canvas, string step_type, int xLocation, int yLocation) : 
            base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public JdbcTargetGreenplum(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : 
            base(in_canvas, ref doc, stepNode)
        {
            
        }

        /// <summary>
        /// Expects all seven child elements. A missing one makes the indexer return null, and
        /// `InnerText` then throws.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            connection = stepDetailNode["connection"].InnerText;
            catalog = stepDetailNode["catalog"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            table = stepDetailNode["table"].InnerText;
            threads = stepDetailNode["threads"].InnerText;
            truncate = stepDetailNode["truncate"].InnerText;
            // The load options are rebuilt from the text produced by `getArgData` in
            // `updateStepDetail`.
            loadOptionsArg = new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }

        /// <summary>
        /// Appends the same seven elements `initStepDetail` reads, so the two must be kept in step
        /// when a setting is added.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode childNode;

            childNode = stepDetailNode.AppendChild(doc.CreateElement("connection")); childNode.InnerText = connection;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("catalog")); childNode.InnerText = catalog;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("schema")); childNode.InnerText = schema;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("table")); childNode.InnerText = table;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("threads")); childNode.InnerText = threads;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("truncate")); childNode.InnerText = truncate;
            childNode = stepDetailNode.AppendChild(doc.CreateElement("loadOptionsArg")); childNode.InnerText = loadOptionsArg.getArgData();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            JdbcTargetGreenplumWindow window = new JdbcTargetGreenplumWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // The window's controls are read after `ShowDialog` returns. The window is closed at
            // the end whether OK was pressed or not.
            if (window.okPressed)
            {
                try
                {
                    connection = window.cbConnection.SelectedValue.ToString();
                    catalog = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    table = window.tbTable.Text.Trim();
                    threads = window.tbThreads.Text.Trim();
                    if (window.checkTruncate.IsChecked == true) {
                        truncate = "True";
                    }
                    else {
                        truncate = "False";
                    }
                    // Runs before the columns and mappings are replaced.
                    copyArrowToInput();
                    //data part - intermediate columns - metadata
                    transitColumns.Clear();
                    foreach (SmartColumn item in window.container.lbColumns)
                    {
                        transitColumns.Add(item.getColumnMeta());
                    }
                    //data part - advanced options - load options
                    loadOptionsArg = window.getLoadOptionsArg();
                    //data part - column mapping - source links to target
                    columnMapper.clear();
                    foreach (ColumnMap item in window.listColumnMap.Items)
                    {
                        columnMapper.addLink(item.tbSourceColumn.Text, item.cbTargetColumn.Text);
                    }
                    //metadata part
                    setStepName("TGT." + window.tbTable.Text.Trim());
                }
                catch { }
            }
            window.Close();
        }

        public override bool checkMiddle()
        {
            // An empty column list raises an error, but the method itself returns true in every
            // case.
            if (transitColumns.Count == 0) {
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
    }
}
