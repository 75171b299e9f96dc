/*
 * Configures a staging step that must be fed by a local file step and records an S3 connection
 * name, a path prefix and an IAM-or-key choice. Its settings round-trip through the step detail
 * XML. showInterface checks the incoming link, copies arrow metadata into inputColumns, then opens
 * RedshiftStageWindow, which builds the output column list from those columns. On OK, the window's
 * authentication choice, columns, connection and trimmed prefix replace the step's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Xml;

namespace BRALEVAN.Steps.Redshift
{
    public class RedshiftStage : StepItem
    {
        public String connection = "S3_CONNECTION";
        /// <summary>
        /// Default path with $-prefixed placeholder tokens. The window refuses to save an empty
        /// prefix.
        /// </summary>
        public String prefix = "$BRALEVAN_PIPE_NAME/stage/$GUID";
        public Boolean isIAM = true;

        public RedshiftStage(Canvas in_canvas,
                                String step_type,
                                int xLocation,
                                int yLocation) :
                    base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public RedshiftStage(Canvas in_canvas,
                                ref XmlDocument doc,
                                XmlNode stepNode) :
                    base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Any missing element throws, shows the error and returns false. Fields read before the
        /// failure keep their new values: for example, without a prefix element, connection is
        /// updated while prefix and isIAM stay as they were.
        /// </summary>
        public override bool initStepDetail(System.Xml.XmlNode stepDetailNode)
        {
            try
            {
                connection = stepDetailNode["connection"].InnerText;
                prefix = stepDetailNode["prefix"].InnerText;
                isIAM = GlobalVariables.isTrue(stepDetailNode["isIAM"].InnerText);
            }
            catch (System.Exception e)
            {
                MaestroMessageBox.Show("Error", "Error initializing step", e.Message, e.StackTrace);
                return false;
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("prefix")).InnerText = prefix;
            stepDetailNode.AppendChild(doc.CreateElement("isIAM")).InnerText = isIAM.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // A source of the wrong type is rejected by removing every incoming arrow before
            // returning.
            if (!GlobalVariables.match(getSourceStepType(), "local_file"))
            {
                System.Windows.MessageBox.Show("Step requires local file step..", "Error");
                foreach (StepArrow arrow in getSourceArrows())
                {
                    arrow.dispose();
                }
                return;
            }

            // Without at least one column on the first input arrow, the window would have nothing
            // to refresh from.
            if (getArrowInput1().Count < 1)
            {
                System.Windows.MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            // Must run before the window opens, because the window's refresh fills its columns
            // from step.inputColumns.
            copyArrowToInput();

            RedshiftStageWindow window = new RedshiftStageWindow(this);
            window.Owner = this.getOwner();
            window.ShowDialog();

            if (window.okPressed == true)
            {
                isIAM = window.rbIAM.IsChecked.GetValueOrDefault();

                outputColumns.Clear();

                // The list from the container becomes outputColumns. The preceding Clear empties
                // the list object that was held before.
                outputColumns = window.container.getColumns();

                connection = GlobalVariables.getSelectedComboValue(window.cbConnection);
                prefix = window.tbPrefix.Text.Trim();
                window.Close();
            }
        }

        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        /// <summary>
        /// Unlike RSFileLoader, this check fails the step when either column list is empty.
        /// </summary>
        public override Boolean checkMiddle()
        {
            if (outputColumns.Count == 0 || inputColumns.Count == 0)
            {
                this.error("Missing columns");
                return false;
            }

            return true;
        }

        public override Boolean isOutputStep()
        {
            return true;
        }

        /// <summary>
        /// Accepts input on the first input role and also counts as an output step.
        /// </summary>
        public override Boolean isInputStep1()
        {
            return true;
        }

        public override Boolean isInputStep2()
        {
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }
    }
}
