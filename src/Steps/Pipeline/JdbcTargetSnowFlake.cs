/*
 * Holds the settings of a pipeline target step that copies rows into a JDBC table: connection,
 * catalog, schema, table, loader thread count, truncate flag and a set of load options.
 * initStepDetail and updateStepDetail read and write these as child elements of the step-detail
 * XML node under the same names. showInterface opens the editor window and, only when OK was
 * pressed, copies its fields, columns, load options and column links into the step. The step calls
 * itself neither an input nor an output step and reports feature type ptarget.
 */
namespace BRALEVAN.Steps.Pipeline
{
    using BRALEVAN.GeneralWindow;
    using BRALEVAN.UserControls;
    using BRALEVAN.MetaData;

    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;
    public class JdbcTargetSnowFlake: StepItem
    {
        public string options = "COPY INTO $TARGET FROM $STAGEPATH \r\n"
            + "FILE_FORMAT=$SYSTEM_DEFAULT_DATABASE.PUBLIC.SOLVOVEL_FORMAT_PIPE0";

        public string connection = "";
        public string catalog = "";
        public string schema = "";
        public string table = "";
        /// <summary>
        /// Threads and truncate stay strings because they are written to XML text as they are;
        /// truncate holds "True" or "False".
        /// </summary>
        public string threads = "1";
        public string truncate = "False";
        /// <summary>
        /// Replaced by the window's getLoadOptionsArg after OK and saved as text in the
        /// loadOptionsArg element.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();
        public JdbcTargetSnowFlake(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
           base(in_canvas, step_type, xLocation, yLocation) { }
        public JdbcTargetSnowFlake(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
           base(in_canvas, ref doc, stepNode) { }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Each named child must exist: the XmlNode indexer returns null for a missing element,
            // so reading InnerText would throw.
            connection=stepDetailNode["connection"].InnerText;
            catalog=stepDetailNode["catalog"].InnerText;
            schema=stepDetailNode["schema"].InnerText;
            table=stepDetailNode["table"].InnerText;
            threads=stepDetailNode["threads"].InnerText;
            truncate=stepDetailNode["truncate"].InnerText;
            // Parsed from the text getArgData wrote in updateStepDetail, so the two formats must
            // match.
            loadOptionsArg=new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // These element names must stay the same as those read in initStepDetail, or saved
            // steps will not reload.
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText=connection;
            stepDetailNode.AppendChild(doc.CreateElement("catalog")).InnerText=catalog;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText=schema;
            stepDetailNode.AppendChild(doc.CreateElement("table")).InnerText=table;
            stepDetailNode.AppendChild(doc.CreateElement("threads")).InnerText=threads;
            stepDetailNode.AppendChild(doc.CreateElement("truncate")).InnerText=truncate;
            stepDetailNode.AppendChild(doc.CreateElement("loadOptionsArg")).InnerText=loadOptionsArg.getArgData();

        }
        public override void showInterface(object sender, System.EventArgs e)
        {
            JdbcTargetSnowFlakeWindow win=new JdbcTargetSnowFlakeWindow(this);
            win.Owner=getOwner();
            win.ShowDialog();
            // When the dialog is cancelled every field keeps its previous value.
            if(win.okPressed)
            {
                try
                {
                    connection=win.cbConnection.SelectedValue.ToString();
                    catalog=win.tbCatalog.Text.Trim();
                    schema=win.tbSchema.Text.Trim();
                    table=win.tbTable.Text.Trim();
                    threads=win.tbThreads.Text.Trim();
                    // IsChecked is a nullable bool; anything but true is stored as "False".
                    if(win.checkTruncate.IsChecked==true) truncate="True";
                    else truncate="False";
                    copyArrowToInput();
                    // Columns and links are replaced, not merged, so the window's lists become the
                    // step's metadata.
                    transitColumns.Clear();
                    foreach(SmartColumn sm in win.container.lbColumns)
                    {
                        transitColumns.Add(sm.getColumnMeta());
                    }
                    loadOptionsArg=win.getLoadOptionsArg();
                    columnMapper.clear();
                    foreach(ColumnMap cmap in win.listColumnMap.Items)
                    {
                        // Each link pairs the source column text with whatever text is in its
                        // target combo.
                        columnMapper.addLink(cmap.tbSourceColumn.Text, cmap.cbTargetColumn.Text);
                    }
                    // Schema "sales" and table "orders" name the step "sales.orders".
                    setStepName(win.tbSchema.Text.Trim()+"."+win.tbTable.Text.Trim());
                }
                catch { }
            }

            win.Close();

        }
        public override void setImage()
        {
            applyStepIcon( stepType);
        }
        public override bool checkMiddle()
        {
            // An empty column list is reported through error().
            if(transitColumns.Count==0) error("Missing metadata columns"); 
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
        /// Rewrites the connection when it matches old_id and returns true so the caller can tell
        /// that the step changed.
        /// </summary>
        public override bool alterTargetPlatformID(string old_id, string platform_id)
        {
            //"platform_id" vs "connection"
            if(GlobalVariables.match(old_id,connection))
            {
                connection=platform_id;
                return true;
            }
            return false;
        }
	}
}
