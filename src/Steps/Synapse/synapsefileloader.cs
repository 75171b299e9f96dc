/*
 * Defines a canvas step that writes data to a Synapse object path as files, keeping all its
 * settings in one AgentArg. A new step starts with default arguments. A step read from job XML
 * gets its arguments from initStepDetail and writes them back through updateStepDetail.
 * showInterface runs the settings dialog and, on OK, takes its arguments and columns and renames
 * the step from the path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using Microsoft.Win32;

namespace BRALEVAN.Steps.Synapse
{
    public class SynapseFileLoader : UserControls.StepItem
    {
        public MetaData.AgentArg arg = new MetaData.AgentArg();
		
        public SynapseFileLoader(Canvas in_canvas, String step_type, Int32 xLocation, Int32 yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
            enablePreview();

            // Defaults for a new step: Parquet files with snappy compression and automatic
            // partitions; isExisting and isTruncate start set, while isTemp, isAppend and isUpsert
            // start cleared.
            arg.addArg("connection_id", "");
            arg.addArg("objectPath", "");
            arg.addArg("partitions", "auto");
            arg.addArg("fileFormat", "Parquet");
            arg.addArg("compression", "snappy");
            arg.addArg("isTemp", "False");
            arg.addArg("isExisting", "True");
            arg.addArg("isTruncate", "True");
            arg.addArg("isAppend", "False");
            arg.addArg("isUpsert", "False");
        }

        /// <summary>
        /// This constructor adds no defaults, so arg holds saved values only after initStepDetail
        /// replaces it.
        /// </summary>
        public SynapseFileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
            enablePreview();
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // A missing encodedArg element makes the indexer return null and the InnerText
                // read throw; the error is shown, false is returned and arg is left unchanged.
                arg = new MetaData.AgentArg(stepDetailNode["encodedArg"].InnerText);
            }
            catch (Exception e)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", e, null);
				return false;
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Both elements receive the same serialized arguments from getArgData.
            stepDetailNode.AppendChild(doc.CreateElement("encodedArg")).InnerText = arg.getArgData();
            stepDetailNode.AppendChild(doc.CreateElement("targetArg")).InnerText = arg.getArgData();
        }

        public override void showInterface(Object sender, EventArgs e)
        {
            // The name is captured before the dialog so it can be compared with the name
            // afterwards.
            string stepName = getStepName();
            SynapseFileLoaderWindow window = new SynapseFileLoaderWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                arg = window.getAgentArgUI();

                // Both column lists are rebuilt from the dialog's columns in the same order, so
                // input and output columns correspond one to one.
                outputColumns.Clear();
                inputColumns.Clear();
                foreach (UserControls.SmartColumn smartColumn in window.container.lbColumns)
                {
                    outputColumns.Add(smartColumn.getColumnMeta());
                    inputColumns.Add(smartColumn.getColumnMeta());
                }

                if (GlobalVariables.match(getStepName(), getStepType()))
                {
                    setStepName(getSplit(arg.getString("objectPath")));
                }
                else if (GlobalVariables.match(getStepName(), stepName))
                {
                    setStepName(getSplit(arg.getString("objectPath")));
                }

                // This runs on every OK: a temporary target is named temp, otherwise the name
                // becomes the last segment of objectPath.
                if (arg.getBool("isTemp"))
                    setStepName("temp");
                else
                    setStepName(getSplit(arg.getString("objectPath")));

                checkMapping();
            }
            window.Close();
        }

        /// <summary>
        /// Returns the text after the last slash, so "data/sales/orders" gives "orders"; text
        /// without a slash comes back whole, and a null input throws on the Split call and is
        /// returned as null.
        /// </summary>
        private string getSplit(string str)
        {
            try
            {
                string[] name_split = str.Split('/');
                return name_split[name_split.Length - 1];
            }
            catch { }
            return str;
        }

        public override void setImage()
        {
            applyStepIcon("fileloader");
        }

        public override bool checkMiddle()
        {
            // A temporary target needs no path or columns to be complete; otherwise both a
            // non-empty objectPath and at least one output column are required.
            if (arg.getBool("isTemp"))
                return true;

            if (arg.getString("objectPath").Length > 0 && outputColumns.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override bool isInputOrOutputStep()
        {
            return false;
        }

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
		
        public override bool isTempDataStep()
        {
            return arg.getBool("isTemp");
        }
        public override bool isCreateDataStep()
        {
            return false;
        }
        public override void previewData()
        {
            MessageBox.Show("Preview not available yet", "Info");
		}
		
    }
}
