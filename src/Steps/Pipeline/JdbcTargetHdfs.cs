/*
 * Pipeline target step that writes to an object path. It keeps the path, thread count, truncate
 * flag, loader arguments, transit columns and column links. Settings are stored as XML child
 * elements, and showInterface edits them through JdbcTargetHdfsWindow. After an OK, the step
 * copies the values back from the still-open window and renames itself after the last segment of
 * the path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetHdfs : StepItem
    {
        /// <summary>
        /// Load options template shown in the window when no load.options value has been saved. It
        /// is not written to XML, and the $DELIMITER and $LOGDIR tokens stay in the text as written
        /// here.
        /// </summary>
        public string options = "REMOTESOURCE 'JDBC'\r\n" +
            "delimiter '$DELIMITER'\r\n" +
            "EscapeChar '\\'\r\n" +
            "CRinString 'True'\r\n" +
            "BoolStyle 1_0\r\n" +
            "CtrlChars 'True'\r\n" +
            "MaxErrors 1\r\n" +
            "LogDir '$LOGDIR'";

        public string objectPath = "";
        /// <summary>
        /// Thread count and truncate flag are kept as text; truncate holds "True" or "False", as
        /// written by showInterface.
        /// </summary>
        public string threads = "1";
        public string truncate = "False";
        public MetaData.AgentArg loadOptionsArg = new MetaData.AgentArg();
        
        
        public JdbcTargetHdfs(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JdbcTargetHdfs(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        /// <summary>
        /// Reads back the four elements written by updateStepDetail, so their names must match.
        /// Each element must exist, because the XmlNode indexer gives null for a missing child and
        /// reading InnerText then throws.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            objectPath = stepDetailNode["objectPath"].InnerText;
            threads = stepDetailNode["threads"].InnerText;
            truncate = stepDetailNode["truncate"].InnerText;
            loadOptionsArg = new MetaData.AgentArg(stepDetailNode["loadOptionsArg"].InnerText);
            
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode node;

            node = doc.CreateElement("objectPath");
            node.InnerText = objectPath;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("threads");
            node.InnerText = threads;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("truncate");
            node.InnerText = truncate;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("loadOptionsArg");
            // The loader arguments are stored as one serialized string, and the AgentArg string
            // constructor in initStepDetail parses it back.
            node.InnerText = loadOptionsArg.getArgData();
            stepDetailNode.AppendChild(node);
        }


        /// <summary>
        /// The window only hides on OK, so its controls can still be read here; Close at the end
        /// releases it after both OK and Cancel.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            JdbcTargetHdfsWindow chooser = new JdbcTargetHdfsWindow(this);
            chooser.Owner = getOwner();
            chooser.ShowDialog();

            if (chooser.okPressed)
            {
                try
                {
                    objectPath = chooser.tbTargetPath.Text.Trim();
                    
                    threads = chooser.tbThreads.Text.Trim();

                    if (chooser.checkTruncate.IsChecked == true)
                    {
                        truncate = "True";
                    }
                    else
                    {
                        truncate = "False";
                    }

                    copyArrowToInput();
                    // Transit columns and column links are rebuilt from scratch from the window,
                    // so rows removed there disappear from the step.
                    this.transitColumns.Clear();
                    foreach (SmartColumn col in chooser.container.lbColumns)
                    {
                        this.transitColumns.Add(col.getColumnMeta());
                    }

                    loadOptionsArg = chooser.getLoadOptionsArg();

                    
                    columnMapper.clear();
                    foreach (ColumnMap c in chooser.listColumnMap.Items)
                    {
                        columnMapper.addLink(c.tbSourceColumn.Text, c.cbTargetColumn.Text);
                    }


                    // The step name comes from the last non-empty path segment. For "/data/out",
                    // the parts are "", "data" and "out", which gives TGT.out. For "/data/out/",
                    // the parts end with an empty string, so the second-to-last part also gives
                    // TGT.out. A path with no slash, such as "orders", gives TGT.orders.
                    string[] parts = objectPath.Split('/');

                    if (parts.Length >= 2)
                    {
                        if (objectPath.EndsWith("/"))
                        {
                            setStepName("TGT." + parts[parts.Length - 2]);
                        }
                        else
                        {
                            setStepName("TGT." + parts[parts.Length - 1]);
                        }
                    }
                    else
                    {
                        setStepName("TGT." + objectPath);
                    }


                }
                catch 
                {
                    
                }
            }

            chooser.Close();
        }

        /// <summary>
        /// An empty column list is reported through error(); the method returns true in either
        /// case.
        /// </summary>
        public override Boolean checkMiddle()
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

        /// <summary>
        /// All four step-role checks above return false, and the feature type is reported as
        /// "ptarget".
        /// </summary>
        public override string getFeatureType()
        {
            return "ptarget";
        }
    }
}
