/*
 * Defines a pipeline target step that loads into a Clickhouse connection and keeps all its
 * settings as strings. The step saves these settings as child elements of a step detail XML node
 * and reads them back from there. It opens JdbcTargetClickhouseWindow to edit them. When that
 * dialog ends with OK, the step copies back from the window's controls the connection, table
 * location, thread count and truncate flag, plus the column list, load options and column mapping.
 * It can also replace its connection when a platform id changes, and it reports the feature type
 * ptarget without being an input or output step.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetClickhouse : StepItem
    {
        /// <summary>
        /// Default command-line template for clickhouse-client. The window shows it as the load
        /// options text whenever the saved load.options value is empty. Tokens starting with $ are
        /// placeholders kept as literal text here.
        /// </summary>
        public string options = "clickhouse-client -h $MPP_HOST --port $MPP_PORT --date_time_input_format best_effort --format_csv_delimiter=\"$DELIMITER\" --query=\"INSERT INTO $TARGET FORMAT CSV\" < $LOCALFILE";
        /// <summary>
        /// These defaults only apply to a new step; initStepDetail overwrites every one of them
        /// from the saved XML.
        /// </summary>
        public string connection = "";
        public string catalog = "DEFAULT";
        public string schema = "ADMIN";
        public string table = "";
        public string threads = "1";
        /// <summary>
        /// Held as the text True or False, the same two values showInterface writes.
        /// </summary>
        public string truncate = "False";
        /// <summary>
        /// Key/value set holding load.options, target.exists, keep.temp and delta.value.expression,
        /// as built by the window's getLoadOptionsArg.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetClickhouse(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JdbcTargetClickhouse(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Each setting comes from the child element of the same name that updateStepDetail writes.
        /// If an element is missing, the XmlNode indexer returns null and reading InnerText throws.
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
        /// Appends one child per setting, so element names must stay in step with initStepDetail.
        /// loadOptionsArg is stored as its getArgData text, which the AgentArg string constructor
        /// rebuilds on load.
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
            // ShowDialog blocks until the window hides or closes. OK only hides it, so its
            // controls can still be read below before Close is called.
            JdbcTargetClickhouseWindow jdbcTargetWindow = new JdbcTargetClickhouseWindow(this);
            jdbcTargetWindow.Owner = getOwner();
            jdbcTargetWindow.ShowDialog();

            if (jdbcTargetWindow.okPressed)
            {
                // An exception anywhere in this block stops the copy at that point. Fields
                // assigned earlier keep their new values, later ones keep their old values, and
                // the window is still closed.
                try
                {
                    // The window's check() refuses OK without a selected connection, so
                    // SelectedValue is set when this runs.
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

                    // Column metadata and mapping are cleared and rebuilt, so the step holds
                    // exactly the rows the window showed.
                    transitColumns.Clear();
                    foreach (SmartColumn sc in jdbcTargetWindow.container.lbColumns)
                    {
                        transitColumns.Add(sc.getColumnMeta());
                    }

                    loadOptionsArg = jdbcTargetWindow.getLoadOptionsArg();

                    columnMapper.clear();
                    foreach (ColumnMap columnMap in jdbcTargetWindow.listColumnMap.Items)
                    {
                        // Each link pairs a row's source column name with the target name picked
                        // in that row's combo box.
                        columnMapper.addLink(columnMap.tbSourceColumn.Text, columnMap.cbTargetColumn.Text);
                    }


                    // For a table named orders, the step name becomes TGT.orders.
                    setStepName("TGT." + jdbcTargetWindow.tbTable.Text.Trim());
                }
                catch { }
            }
            jdbcTargetWindow.Close();
        }

        public override bool checkMiddle()
        {
            // The missing columns are reported through error(), but the method returns true in
            // every case.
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

        /// <summary>
        /// When GlobalVariables.match pairs old_id with the stored connection, the connection
        /// becomes platform_id and true signals that something changed. Otherwise the step is left
        /// as it was and false is returned.
        /// </summary>
        public override bool alterTargetPlatformID(string old_id, string platform_id)
        {
            if (GlobalVariables.match(old_id, connection))
            {
                connection = platform_id;
                return true;
            }
            return false;
        }
    }
}
