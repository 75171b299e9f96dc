/*
 * Defines a Spark step that writes to a local file system path, with all of its settings held as
 * name/value pairs in a single AgentArg. A new step fills in default values, while a loaded step
 * takes every setting from the encodedArg element that updateStepDetail writes back. On OK,
 * showInterface replaces the arg with the one built by the dialog and copies the dialog's columns
 * into both the output and input column lists. It then names the step after the last segment of
 * objectPath, or temp. The isTemp flag drives both checkMiddle and isTempDataStep.
 */
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Spark;
using BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    public class SparkSyncLocalFS : StepItem
    {
        /// <summary>
        /// Defaults are filled only by the designer constructor; the XML constructor leaves this
        /// empty until initStepDetail replaces it.
        /// </summary>
        public AgentArg arg = new AgentArg();

        public SparkSyncLocalFS(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
            this.enablePreview();
            this.arg.addArg("connection_id", "");
            this.arg.addArg("objectPath", "");
            this.arg.addArg("partitions", "auto");
            this.arg.addArg("fileFormat", "Parquet");
            this.arg.addArg("compression", "snappy");
            // Boolean options are stored as the strings True and False; isTemp is read back
            // through getBool.
            this.arg.addArg("isTemp", "False");
            this.arg.addArg("isExisting", "True");
            this.arg.addArg("isTruncate", "True");
            this.arg.addArg("isAppend", "False");
            this.arg.addArg("isUpsert", "False");
            this.arg.addArg("isEnforceMetadata", "True");
            this.arg.addArg("isEnforceUTF8", "True");
        }

        public SparkSyncLocalFS(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
            this.enablePreview();
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            //load the encoded string
            try
            {
                // A missing encodedArg element throws here; the error is shown with no owner
                // window and the load fails.
                this.arg = new AgentArg(stepDetailNode["encodedArg"].InnerText);
            }
            catch (Exception ex)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", ex, (Window)null);
                return false;
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("encodedArg")).InnerText = this.arg.getArgData();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            string oldStepName = this.getStepName();
            SparkSyncLocalFSWindow sparkSyncLocalFSWindow = new SparkSyncLocalFSWindow(this);
            sparkSyncLocalFSWindow.Owner = this.getOwner();
            sparkSyncLocalFSWindow.ShowDialog();

            if (sparkSyncLocalFSWindow.okPressed)
            {
                // The dialog builds a new arg from its controls, replacing the old one as a whole.
                this.arg = sparkSyncLocalFSWindow.getAgentArgUI();
                outputColumns.Clear();
                inputColumns.Clear();

                foreach (SmartColumn column in sparkSyncLocalFSWindow.container.lbColumns)
                {
                    outputColumns.Add(column.getColumnMeta());
                    inputColumns.Add(column.getColumnMeta());
                }

                if (GlobalVariables.match(this.getStepName(), this.getStepType()))
                {
                    this.setStepName(getSplit(this.arg.getString("objectPath")));
                }
                else if (GlobalVariables.match(this.getStepName(), oldStepName))
                {
                    this.setStepName(getSplit(this.arg.getString("objectPath")));
                }

                // This last step decides the name: temp for temporary data, otherwise the last
                // segment of objectPath.
                if (arg.getBool("isTemp"))
                {
                    this.setStepName("temp");
                }
                else
                {
                    this.setStepName(getSplit(this.arg.getString("objectPath")));
                }

                // Runs after both column lists have been refilled from the dialog.
                this.checkMapping();

            }

            sparkSyncLocalFSWindow.Close();
        }


        /// <summary>
        /// Splits on '/' and returns the last part: data/out/sales gives sales, and data/out/ gives
        /// an empty string. A null input makes Split throw, which is caught, and null is returned.
        /// </summary>
        private string getSplit(string str)
        {
            try
            {
                string[] parts = str.Split('/');
                return parts[parts.Length - 1];
            }
            catch
            {
            }

            return str;
        }
        public override void setImage()
        {
            applyStepIcon("local_file");
        }

        public override bool checkMiddle()
        {
            // Temporary data needs no path or columns; otherwise a non-empty objectPath and at
            // least one output column are both required.
            if (this.arg.getBool("isTemp"))
            {
                return true;
            }
            else if (this.arg.getString("objectPath").Length > 0 && outputColumns.Count > 0)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Counts only as an output step: not input-or-output, not any input role, and not a
        /// data-creating step.
        /// </summary>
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
            return this.arg.getBool("isTemp");
        }

        public override bool isCreateDataStep()
        {
            return false;
        }

        /// <summary>
        /// Preview is enabled in both constructors, but this only shows an information message.
        /// </summary>
        public override void previewData()
        {
            MessageBox.Show("Preview not available yet", "Info");
        }

    }
}
