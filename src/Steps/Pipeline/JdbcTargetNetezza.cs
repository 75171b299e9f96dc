/*
 * Defines a pipeline target step that loads rows into a Netezza table over JDBC. It holds the
 * connection, catalog, schema, table, thread count, truncate flag and load options as strings.
 * Values round-trip through XML: initStepDetail reads the child elements that updateStepDetail
 * writes, so both must use the same element names. showInterface opens JdbcTargetNetezzaWindow
 * seeded from these fields. Only when OK was pressed does it copy the window's controls back,
 * along with the column list, load options and column links.
 */
using MahApps.Metro.IconPacks;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetNetezza : StepItem
    {
        //xml attribute
        public string options = "REMOTESOURCE 'JDBC'\r\ndelimiter '$DELIMITER'\r\nEscapeChar '\\'\r\nCRinString 'True'\r\nBoolStyle 1_0\r\nCtrlChars 'True'\r\nMaxErrors 1\r\nLogDir '$LOGDIR'";
        public string connection = "";
        public string catalog = "DEFAULT";
        public string schema = "ADMIN";
        public string table = "";
        public string threads = "1";
        /// <summary>
        /// Kept as the text "True" or "False"; showInterface writes only those two values and the
        /// window reads it through GlobalVariables.isTrue.
        /// </summary>
        public string truncate = "False";
        /// <summary>
        /// Bundles the load.options, target.exists and keep.temp keys; it is saved as a single
        /// element via getArgData and rebuilt from that text by the AgentArg constructor.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetNetezza(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JdbcTargetNetezza(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Every element read here must exist, since the XmlNode indexer yields null for a
            // missing child and InnerText would then throw.
            connection = stepDetailNode["connection"].InnerText;
            catalog = stepDetailNode["catalog"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            table = stepDetailNode["table"].InnerText;
            threads = stepDetailNode["threads"].InnerText;
            truncate = stepDetailNode["truncate"].InnerText;
            loadOptionsArg = new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }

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
            JdbcTargetNetezzaWindow window = new JdbcTargetNetezzaWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // The window hides itself on OK instead of closing, so its controls can still be read
            // here; Cancel leaves okPressed false and nothing is copied.
            if(window.okPressed)
            {
                try
                {
                    // The window's check() refuses OK without a selected connection, so
                    // SelectedValue is set when this runs.
                    connection = window.cbConnection.SelectedValue.ToString();
                    catalog = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    table = window.tbTable.Text.Trim();
                    threads = window.tbThreads.Text.Trim();
                    if (window.checkTruncate.IsChecked == true) { truncate = "True"; }
                    else { truncate = "False"; }

                    copyArrowToInput();

                    // Column metadata and links are rebuilt from scratch out of the window's
                    // lists, so rows removed in the dialog are dropped from the step too.
                    transitColumns.Clear();
                    foreach(SmartColumn sc in window.container.lbColumns)
                    {
                        transitColumns.Add(sc.getColumnMeta());
                    }

                    loadOptionsArg = window.getLoadOptionsArg();

                    columnMapper.clear();
                    foreach (ColumnMap cm in window.listColumnMap.Items)
                    {
                        columnMapper.addLink(cm.tbSourceColumn.Text, cm.cbTargetColumn.Text);
                    }

                    // The step label follows the table name, e.g. table SALES gives "TGT.SALES".
                    setStepName("TGT." + window.tbTable.Text.Trim());
                }
                catch { }
            }
            window.Close();
        }

        public override bool checkMiddle()
        {
            // Reports through error() when no columns were saved; the method returns true in both
            // cases.
            if (transitColumns.Count == 0) { error("Missing metadata columns"); }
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

        /// <summary>
        /// All four input/output flags above are false, and this string is what marks the step's
        /// kind.
        /// </summary>
        public override string getFeatureType()
        {
            return "ptarget";
        }
    }
}
