/*
 * Holds the settings of a pipeline target step that loads rows into a JDBC table: connection,
 * catalog, schema, table, loader thread count, truncate flag and a set of load options.
 * initStepDetail reads these from child elements of the step-detail XML node, and updateStepDetail
 * writes them back under the same names. showInterface opens the editor window and, only after OK,
 * copies its fields, columns, load options and source-to-target column links into the step. The
 * step calls itself neither an input nor an output step and reports feature type ptarget.
 */
namespace BRALEVAN.Steps.Pipeline
{
    using BRALEVAN.GeneralWindow;
    using BRALEVAN.MetaData;
    using BRALEVAN.UserControls;

    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;
    public class JdbcTargetRedShift: StepItem
    {
        public string options = "copy $TARGET\r\nfrom 's3://$bucket.name/integrator/$GUID'\r\niam_role '$iam.role'\r\nignoreheader 0\r\ndelimiter '|'\r\ngzip";
        public string connection = "";
        public string catalog = "";
        public string schema = "";
        public string table = "";
        /// <summary>
        /// Threads and truncate are kept as strings because they go straight into XML text;
        /// truncate holds "True" or "False".
        /// </summary>
        public string threads = "1";
        public string truncate = "False";
        /// <summary>
        /// Filled by the window's getLoadOptionsArg with upload, delete and copy command text plus
        /// the target.exists and keep.temp flags.
        /// </summary>
        public AgentArg loadOptionsArg = new AgentArg();

        public JdbcTargetRedShift(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
           base(in_canvas, step_type, xLocation, yLocation) { }
        public JdbcTargetRedShift(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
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
            // Rebuilt from the text that getArgData produced in updateStepDetail, so the two must
            // stay in step.
            loadOptionsArg=new AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Element names must match those read in initStepDetail, or a saved step will not
            // reload.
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
            JdbcTargetRedShiftWindow win=new JdbcTargetRedShiftWindow(this);
            win.Owner=getOwner();
            win.ShowDialog();
            // On Cancel every field keeps its previous value.
            if(win.okPressed)
            {
                try
                {
                    // The window's check() requires a selected connection before OK sets
                    // okPressed, so SelectedValue is set here.
                    connection=win.cbConnection.SelectedValue.ToString();
                    catalog=win.tbCatalog.Text.Trim();
                    schema=win.tbSchema.Text.Trim();
                    table=win.tbTable.Text.Trim();
                    threads=win.tbThreads.Text.Trim();
                    // IsChecked is a nullable bool, so an indeterminate box is stored as "False".
                    if(win.checkTruncate.IsChecked==true) truncate="True";
                    else truncate="False";
                    copyArrowToInput();
                    // Columns and links are replaced wholesale, not merged, so the window's lists
                    // become the step's only metadata.
                    transitColumns.Clear();
                    foreach(SmartColumn sm in win.container.lbColumns)
                    {
                        transitColumns.Add(sm.getColumnMeta());
                    }
                    loadOptionsArg=win.getLoadOptionsArg();
                    columnMapper.clear();
                    foreach(ColumnMap cmap in win.listColumnMap.Items)
                    {
                        // Each row links the source column text to the text in its target combo,
                        // which may still be the "<empty>" placeholder.
                        columnMapper.addLink(cmap.tbSourceColumn.Text, cmap.cbTargetColumn.Text);
                    }
                    // Schema "public" and table "orders" name the step "public.orders".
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
