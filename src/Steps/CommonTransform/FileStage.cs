/*
 * Step that may only follow a source step of a local file or data frame type, and that saves no
 * detail of its own. showInterface checks the source type and the presence of input metadata. It
 * then copies the arrow's columns into inputColumns and opens FileStageWindow. On OK it takes the
 * window's column list as outputColumns. checkMiddle requires both input and output columns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class FileStage : StepItem
    {

        public FileStage(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {


        }


        public FileStage(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {


        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {


        }

        public override void showInterface(object sender, EventArgs e)
        {

            // The three negated matches are joined with &&, so the step rejects the source and removes its
            // incoming arrows only when none of the three match.
            if (!GlobalVariables.match(getSourceStepType(), "local_file") && !GlobalVariables.match(getSourceStepType(), "dataframe") 
                && !GlobalVariables.match(getSourceStepType(), "localfile"))
            {
                MessageBox.Show("Step requires local file or data frame step..", "Error");

                // Disposes every incoming arrow, which removes the link to the rejected source.
                foreach(StepArrow arrow in getSourceArrows())
                {
                    arrow.dispose();
                }
                return;
            }

            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            // Must run before the window opens, because the window's refresh loads
            // step.inputColumns.
            copyArrowToInput();


            FileStageWindow window = new FileStageWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed == true)
            {
                // On Cancel this branch is skipped and the previous output columns stay.
                outputColumns.Clear();
                outputColumns = window.container.getColumns();
                window.Close();
            }

        }

        public override void setImage()
        {
            applyStepIcon(stepType);

        }
        public override bool checkMiddle()
        {
            // Fails when either list is empty, for example when the dialog was never confirmed.
            if (outputColumns.Count == 0 || inputColumns.Count == 0)
            {
                error("Missing columns");
                return false;
            } 
            return true;
        }






        /// <summary>
        /// Produces output and takes one primary input, with no second or extra input.
        /// </summary>
        public override bool isOutputStep()
        {
            return true;
        }
        public override bool isInputStep1()
        {
            return true;
        }


        public override bool isInputStep2()
        {
            return false;
        }
        public override bool isInputStepX()
        {
            return false;
        }
    }
}
