/*
 * Defines a workflow step that waits for a file over an SSH connection. Its settings are public
 * fields kept as strings, the two minute values included, plus two flags. initStepDetail reads
 * them from the step's XML detail node and updateStepDetail writes them back under the same
 * element names. showInterface edits them through FileWatchWindow, and checkMiddle requires every
 * string field to be non-empty.
 */
using System.Xml;
using System.Windows.Controls;
using System.Windows;

namespace BRALEVAN.Steps.Common
{
    public class FileWatch : UserControls.StepItem
    {
        /// <summary>
        /// Minute values are stored as the strings the window's combo boxes hold; the defaults 120
        /// and 5 both appear in those lists.
        /// </summary>
        public string sshConnectionName = "", directory="", fileName="", maxWaitMinutes="120", checkIntervalMinutes="5";
        public bool successOnTimeout = false, deleteFileAfterFound = false;
        public FileWatch(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }
        public FileWatch(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Each of the seven child elements must exist, because a missing one makes the indexer
            // return null and InnerText then throws.
            this.sshConnectionName = stepDetailNode["sshConnectionName"].InnerText;
            this.directory = stepDetailNode["directory"].InnerText;
            this.fileName = stepDetailNode["fileName"].InnerText;
            this.maxWaitMinutes = stepDetailNode["maxWaitMinutes"].InnerText;
            this.checkIntervalMinutes = stepDetailNode["checkIntervalMinutes"].InnerText;
            // The flags were written with bool.ToString ("True"/"False") and are read back through
            // GlobalVariables.isTrue.
            this.successOnTimeout = GlobalVariables.isTrue(stepDetailNode["successOnTimeout"].InnerText);
            this.deleteFileAfterFound = GlobalVariables.isTrue(stepDetailNode["deleteFileAfterFound"].InnerText);
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Element names here must match those read in initStepDetail so a saved step loads
            // back identically.
            stepDetailNode.AppendChild(doc.CreateElement("sshConnectionName")).InnerText = this.sshConnectionName;
            stepDetailNode.AppendChild(doc.CreateElement("directory")).InnerText = this.directory;
            stepDetailNode.AppendChild(doc.CreateElement("fileName")).InnerText = this.fileName;
            stepDetailNode.AppendChild(doc.CreateElement("maxWaitMinutes")).InnerText = this.maxWaitMinutes;
            stepDetailNode.AppendChild(doc.CreateElement("checkIntervalMinutes")).InnerText = this.checkIntervalMinutes;
            stepDetailNode.AppendChild(doc.CreateElement("successOnTimeout")).InnerText = this.successOnTimeout.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("deleteFileAfterFound")).InnerText = this.deleteFileAfterFound.ToString();
        }


        public override void showInterface(object sender, System.EventArgs e)
        {
            FileWatchWindow window = new FileWatchWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // Fields change only when the dialog was confirmed; on Cancel the step keeps its
            // earlier values.
            if (window.okPressed)
            {
                this.sshConnectionName = window.tbConnection.Text;
                // Directory and file name are trimmed, but the connection name is copied as typed.
                this.directory = window.tbSourceDir.Text.Trim();
                this.fileName = window.tbFileName.Text.Trim();
                // SelectedValue is non-null here because the window's check() rejects OK while
                // either combo has no selection.
                this.maxWaitMinutes = window.cbTimeout.SelectedValue.ToString();
                this.checkIntervalMinutes = window.cbInterval.SelectedValue.ToString();
                this.successOnTimeout= window.checkTimeoutSuccess.IsChecked.GetValueOrDefault();
                this.deleteFileAfterFound= window.checkDeleteFile.IsChecked.GetValueOrDefault();
            }
            // The window only hid itself, so it is closed here after its values have been read.
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }

        public override bool checkMiddle()
        {
            // The two flags are not checked; they always have a value.
            if (this.sshConnectionName.Length == 0 || this.directory.Length == 0 || 
                this.fileName.Length==0 || this.maxWaitMinutes.Length == 0 || this.checkIntervalMinutes.Length == 0)
            {
                error("Missing required information");
                return false;
            }
            return true;
        }

        public override bool checkRight()
        {
            return true;
        }

        /// <summary>
        /// This step and the three input checks below all return false, so it reports no output and
        /// no inputs.
        /// </summary>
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
