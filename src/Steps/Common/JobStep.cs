/*
 * Defines a canvas step that refers to another job by file name and carries how that job is to be
 * repeated: an action, an expected result, a sleep in seconds and a maximum run count, all as
 * strings. initStepDetail and updateStepDetail load and save these as child elements.
 * showInterface edits them through JobStepWindow and renames the step after the chosen job.
 * setImage picks an icon from the referenced job's type.
 */
using BRALEVAN.Steps.Common;
using controls = BRALEVAN.UserControls;
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using System.Xml;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Common
{
    public class JobStep : controls.StepItem
    {
        public string jobFileName = "";
        public string nextAction = "DO_NOTHING";
        public string nextResult = "COMPLETE";
        /// <summary>
        /// A newly placed step starts with 300 seconds; a loaded step missing the optional elements
        /// gets 60 from initStepDetail instead.
        /// </summary>
        public string sleepSeconds = "300";
        public string maxRuns = "10";

        public JobStep(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JobStep(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // jobFileName is read outside the try, so it is required; the other four elements are
            // optional.
            jobFileName = stepDetailNode["jobFileName"].InnerText;

            try
            {
                // If any of these four elements is missing, the catch resets all four, including
                // ones already read. For example, with nextAction and nextResult present but
                // sleepSeconds absent, nextAction still falls back to DO_NOTHING.
                this.nextAction = stepDetailNode["nextAction"].InnerText;
                this.nextResult = stepDetailNode["nextResult"].InnerText;
                this.sleepSeconds = stepDetailNode["sleepSeconds"].InnerText;
                this.maxRuns = stepDetailNode["maxRuns"].InnerText;
            }
            catch
            {
                // set default values
                nextAction = "DO_NOTHING";
                nextResult = "COMPLETE";
                sleepSeconds = "60";
                maxRuns = "10";
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Written outside the try, so the file name is saved even if a later line here throws.
            stepDetailNode.AppendChild(doc.CreateElement("jobFileName")).InnerText = jobFileName;

            try
            {
                stepDetailNode.AppendChild(doc.CreateElement("nextAction")).InnerText = this.nextAction;
                stepDetailNode.AppendChild(doc.CreateElement("nextResult")).InnerText = this.nextResult;
                stepDetailNode.AppendChild(doc.CreateElement("sleepSeconds")).InnerText = this.sleepSeconds;
                stepDetailNode.AppendChild(doc.CreateElement("maxRuns")).InnerText = this.maxRuns;

                // automate job save if dependent job is open in the background
                JobEditor editor = MainWindow.getOpenWindowJobEditor(this.jobFileName);
                // Calls the open editor's save handler directly. Any exception from it, or from
                // the writes above, is swallowed, and elements already appended stay in the node.
                if (editor != null) editor.btnSave_Click(null, null);
            }
            catch {}
        }

        public override void showInterface(object sender, EventArgs e)
        {
            JobStepWindow window = new JobStepWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                // Reached only after JobStepWindow's OK handler accepted a name of at least two
                // characters and a selection in both combos.
                this.jobFileName = window.tbSelectedJob.Text;
                this.nextAction = window.cbAction.SelectedValue.ToString();
                this.nextResult = window.cbResult.SelectedValue.ToString();
                this.sleepSeconds = window.tbSleepSeconds.Text;
                this.maxRuns = window.tbMaxRunCount.Text;

                // The step name and icon follow the chosen job, so both are refreshed only when OK
                // was pressed.
                setStepName("JOB: " + jobFileName);
                setImage();
            }
            window.Close();
        }

        public override void setImage()
        {
            stepImage.Source = getJobImage().ImageSource;
        }

        private System.Windows.Media.ImageBrush getJobImage()
        {
            try
            {
                // Names of two characters or fewer, and any exception during the job lookup or
                // type test, fall through to the plain step-type image at the end.
                if (jobFileName.Length > 2)
                {
                    BRALEVAN.UserControls.JobItem item = MainWindow.getJobItem(jobFileName);
                    System.Windows.Media.ImageBrush jobImage = new System.Windows.Media.ImageBrush();
                    // Compares the job type case-insensitively against six known types, each with
                    // its own bundled icon; any other type uses the step-type image.
                    if (item.jobType.ToLower() == "yellowbrick")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.yellowbrick);
                    }
                    else if (item.jobType.ToLower() == "netezza")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.Netezza);
                    }
                    else if (item.jobType.ToLower() == "sparksql")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.icon_spark);
                    }
                    else if (item.jobType.ToLower() == "greenplum")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.GREENPLUM);
                    }
                    else if (item.jobType.ToLower() == "snowflake")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.icon_snowflake);
                    }                    
                    else if (item.jobType.ToLower() == "redshift")
                    {
                        jobImage.ImageSource = GlobalVariables.getBitmapSourceFromBitmap(Properties.Resources.REDSHIFT);
                    }
                    else
                    {
                        jobImage.ImageSource = GlobalVariables.getStepImage(this.stepType).ImageSource;
                    }
                    
                    return jobImage;
                }
            }
            catch
            {

            }
            return GlobalVariables.getStepImage(this.stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }

        public override bool checkMiddle()
        {
            // Same rule as in JobProcess: fewer than two characters fails.
            if (jobFileName.Length < 2)
            {
                error("Job file name missing");
                return false;
            }
            return true;
        }

        public override bool checkRight()
        {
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
    }
}
