/*
 * Defines a pipeline target step that holds a connection, catalog, schema, table, thread count,
 * truncate flag and a keyed load-option set, and persists them as child elements of the step
 * detail XML node. initStepDetail reads back, by the same names, the elements that
 * updateStepDetail writes. showInterface opens the settings window and, only when OK was pressed,
 * copies the controls into the fields, rebuilds the column list and column links, and renames the
 * step after the table. The step reports itself as none of the input or output kinds, with feature
 * type ptarget.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.Steps;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Media.Animation;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetExasol : StepItem
    {
        /// <summary>
        /// Template load statement with placeholders. It is not written by updateStepDetail, so a
        /// reloaded step keeps this default.
        /// </summary>
        public string options = "IMPORT INTO $TARGET \r\nFROM CSV AT $MAESTRO_EXA_SSH_CONNECTION \r\nFILE '$LOCALFILE' ENCODING = 'UTF-8' \r\nROW SEPARATOR = 'LF' \r\nCOLUMN SEPARATOR = '$DELIMITER' \r\nSKIP = $SKIP \r\nREJECT LIMIT 0"; 
        public string connection = "";
        public string catalog = "DEFAULT";
        public string schema = "ADMIN";
        public string table = "";
        public string threads = "1";
        /// <summary>
        /// Kept as the text "True" or "False", which is the form showInterface writes.
        /// </summary>
        public string truncate = "False";
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetExasol(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
            
        }

        public JdbcTargetExasol(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
            
        }

        /// <summary>
        /// Indexing a missing child element yields null, so an absent element throws on InnerText
        /// instead of keeping the field default.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            connection = stepDetailNode["connection"].InnerText;
            catalog = stepDetailNode["catalog"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            table = stepDetailNode["table"].InnerText;
            threads = stepDetailNode["threads"].InnerText;
            truncate = stepDetailNode["truncate"].InnerText;
            // The option set is rebuilt from the single serialized text that getArgData produced
            // on save.
            loadOptionsArg = new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode connectionNode = doc.CreateElement("connection");
            connectionNode.InnerText = connection;
            stepDetailNode.AppendChild(connectionNode);
            XmlNode catalogNode = doc.CreateElement("catalog");
            catalogNode.InnerText = catalog;
            stepDetailNode.AppendChild(catalogNode);
            XmlNode schemaNode = doc.CreateElement("schema");
            schemaNode.InnerText = schema;
            stepDetailNode.AppendChild(schemaNode);
            XmlNode tableNode = doc.CreateElement("table");
            tableNode.InnerText = table;
            stepDetailNode.AppendChild(tableNode);
            XmlNode threadsNode = doc.CreateElement("threads");
            threadsNode.InnerText = threads;
            stepDetailNode.AppendChild(threadsNode);
            XmlNode truncateNode = doc.CreateElement("truncate");
            truncateNode.InnerText = truncate;
            stepDetailNode.AppendChild(truncateNode);
            XmlNode loadOptionsArgNode = doc.CreateElement("loadOptionsArg");
            // The option set is flattened to one text value, and initStepDetail parses it back
            // through the AgentArg constructor.
            loadOptionsArgNode.InnerText = loadOptionsArg.getArgData();
            stepDetailNode.AppendChild(loadOptionsArgNode);
        }

        public override void showInterface(object sender, EventArgs e)
        {
            JdbcTargetExasolWindow window = new JdbcTargetExasolWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                try
                {
                    // Fields are assigned one by one, so an exception partway through is swallowed
                    // and leaves the step partly updated.
                    connection = window.cbConnection.SelectedValue.ToString();
                    catalog = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    table = window.tbTable.Text.Trim();
                    threads = window.tbThreads.Text.Trim();
                    if (window.checkTruncate.IsChecked.GetValueOrDefault())
                        truncate = "True";
                    else
                        truncate = "False";
                    copyArrowToInput();
                    // Columns and links are cleared before being rebuilt from the window, so
                    // entries removed in the dialog do not linger.
                    transitColumns.Clear();
                    foreach (SmartColumn item in window.container.lbColumns)
                    {
                        transitColumns.Add(item.getColumnMeta());
                    }
                    loadOptionsArg = window.getLoadOptionsArg();

                    columnMapper.clear();
                    foreach (UserControls.ColumnMap map in window.listColumnMap.Items)
                    {
                        columnMapper.addLink(map.tbSourceColumn.Text, map.cbTargetColumn.Text);
                    }
                    // The name is the trimmed table prefixed with TGT.; for example, table SALES
                    // gives TGT.SALES.
                    setStepName("TGT." + window.tbTable.Text.Trim());
                }
                catch
                {
                }
            }
            // Closed in both outcomes, after the values have been read.
            window.Close();
        }
        /// <summary>
        /// Reports an empty column list through error; the return value is true whether or not
        /// anything was reported.
        /// </summary>
        public override bool checkMiddle()
        {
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
