/*
 * Defines a pipeline target step that loads into a Databricks connection and keeps all its
 * settings as strings. The step writes these settings as child elements of a step detail XML node
 * and restores them from there. It opens JdbcTargetDatabricksWindow for editing. After OK, it
 * copies back from that window the connection, catalog, schema, table, thread count and truncate
 * flag, and rebuilds its column metadata, load options and column mapping. It reports the feature
 * type ptarget and is neither an input nor an output step.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetDatabricks : StepItem
    {
        /// <summary>
        /// Default load option text, one option per line separated by CRLF, with $DELIMITER and
        /// $LOGDIR left as literal placeholders. The window shows it when no load.options value was
        /// saved.
        /// </summary>
        public string options = "REMOTESOURCE 'JDBC'\r\ndelimiter '$DELIMITER'\r\nEscapeChar '\\'\r\nCRinString 'True'\r\nBoolStyle 1_0\r\nCtrlChars 'True'\r\nMaxErrors 1\r\nLogDir '$LOGDIR'";
        /// <summary>
        /// Starting values for a new step; initStepDetail replaces all of them when the step is
        /// loaded from XML.
        /// </summary>
        public string connection = "";
        public string catalog = "DEFAULT";
        public string schema = "ADMIN";
        public string table = "";
        public string threads = "1";
        /// <summary>
        /// Stored as the text True or False, matching what showInterface assigns.
        /// </summary>
        public string truncate = "False";
        /// <summary>
        /// Holds the window's load settings under the keys load.options, target.exists, keep.temp
        /// and delta.value.expression.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetDatabricks(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JdbcTargetDatabricks(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Each value comes from the child element named like the field, as written by
        /// updateStepDetail. An absent element makes the indexer return null, and the InnerText
        /// read then throws.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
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
        /// Adds one element per setting using the names initStepDetail expects. The load options
        /// are stored as getArgData text so the AgentArg string constructor can parse them back.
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

        public override void showInterface(object sender, EventArgs e)
        {
            JdbcTargetDatabricksWindow jdbcTargetWindow = new JdbcTargetDatabricksWindow(this);
            jdbcTargetWindow.Owner = getOwner();
            // The dialog blocks here. On OK it is only hidden, which keeps its controls readable
            // until Close below.
            jdbcTargetWindow.ShowDialog();

            if (jdbcTargetWindow.okPressed)
            {
                // If anything in this block throws, copying stops at that point. Earlier fields
                // keep their new values, later ones keep their old values, and the window still
                // closes.
                try
                {
                    // OK is refused by the window's check() unless a connection is selected, so
                    // SelectedValue is present here.
                    connection = jdbcTargetWindow.cbConnection.SelectedValue.ToString();
                    catalog = jdbcTargetWindow.tbCatalog.Text.Trim();
                    schema = jdbcTargetWindow.tbSchema.Text.Trim();
                    table = jdbcTargetWindow.tbTable.Text.Trim();
                    threads = jdbcTargetWindow.tbThreads.Text.Trim();
                    if (jdbcTargetWindow.checkTruncate.IsChecked.GetValueOrDefault())
                    {
                        truncate = "True";
                    }
                    else
                    {
                        truncate = "False";
                    }

                    copyArrowToInput();

                    // Columns and mapping are cleared first, so nothing from the previous edit
                    // remains.
                    transitColumns.Clear();
                    foreach (SmartColumn sc in jdbcTargetWindow.container.lbColumns)
                    {
                        transitColumns.Add(sc.getColumnMeta());
                    }

                    loadOptionsArg = jdbcTargetWindow.getLoadOptionsArg();

                    columnMapper.clear();
                    foreach (ColumnMap columnMap in jdbcTargetWindow.listColumnMap.Items)
                    {
                        // Records the row's source column name together with the target name shown
                        // in its combo box.
                        columnMapper.addLink(columnMap.tbSourceColumn.Text, columnMap.cbTargetColumn.Text);
                    }


                    // For a table named sales, the step name becomes TGT.sales.
                    setStepName("TGT." + jdbcTargetWindow.tbTable.Text.Trim());
                }
                catch { }
            }
            jdbcTargetWindow.Close();
        }

        public override bool checkMiddle()
        {
            // Missing columns are reported through error(), but true is returned regardless.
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
    }
}
