/*
 * A log viewer entry for one job step of a run. The constructor stores the raw step fields, shows
 * the step name and a started/ended/duration line, and puts the type and status in the tooltip. It
 * picks the step icon from the step type. It then maps the free-form status text to a status icon
 * key and colour by substring match after trimming and upper-casing. The groups are tested in a
 * fixed order, so the first matching group wins.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for LogNode.xaml
    /// </summary>
    public partial class LogNode : UserControl
    {
        /// <summary>
        /// Values are kept exactly as passed, as strings, for other code to read; none are parsed
        /// here.
        /// </summary>
        public string runNumber;
        public string jobID;
        public string stepID;
        public string stepName;
        public string stepType;
        public string stepStatus;
        public string startTime;
        public string endTime;
        public string elapsedMinutes;
        public LogNode(string run_number,string job_id,string step_id,string step_name,string step_type, string step_status, string start_ts, string end_ts, string elapsed_minutes)
        {
            InitializeComponent();
            this.runNumber = run_number;
            this.jobID = job_id;
            this.stepID = step_id;
            this.stepName = step_name;
            this.stepType = step_type;
            this.stepStatus = step_status;
            this.startTime = start_ts;
            this.endTime = end_ts;
            this.elapsedMinutes = elapsed_minutes;
            this.tbStepName.Text = this.stepName;
            this.tbStarted.Text = "Started: " + this.startTime + ", Ended: " + this.endTime + ", Duration: " + this.elapsedMinutes + " Minute(s)";
            this.ToolTip = "Step Type: " + stepType + ", Status: " + stepStatus;
            GlobalVariables.applyStepIconHybrid(this.imgNode,this.imgNodeVector,this.stepType);
            // A null status becomes an empty string, which matches no group and falls to the
            // default icon.
            string stepStatusNorm = (this.stepStatus ?? "").Trim().ToUpperInvariant();
            string statusIconKey;
            Brush statusBrush;
            // Example of the order: "RUN_FAILED" matches the failure group before the RUN group is
            // reached and shows red, while "PENDING_RUN" matches RUN first and shows blue instead
            // of amber.
            if (stepStatusNorm.Contains("COMPLETE") || stepStatusNorm.Contains("SUCCESS"))
            {
                statusIconKey = "PROCESS_SUCCESS";
                statusBrush = StatusBrush(46, 125, 50);
            }
            else if (stepStatusNorm.Contains("FAIL") || stepStatusNorm.Contains("ERROR") || stepStatusNorm.Contains("TERMIN") || stepStatusNorm.Contains("CANCEL") || stepStatusNorm.Contains("ABORT"))
            {
                statusIconKey = "PROCESS_FAILED";
                statusBrush = StatusBrush(198, 40, 40);
            }
            else if (stepStatusNorm.Contains("SKIP"))
            {
                statusIconKey = "PROCESS_SKIPPED";
                statusBrush = StatusBrush(158, 158, 158);
            }
            else if (stepStatusNorm.Contains("RUN") || stepStatusNorm.Contains("PROGRESS"))
            {
                statusIconKey = "PROCESS_HOURGLASS";
                statusBrush = StatusBrush(21, 101, 192);
            }
            else if (stepStatusNorm.Contains("WAIT") || stepStatusNorm.Contains("PEND") || stepStatusNorm.Contains("HOLD") || stepStatusNorm.Contains("QUEUE"))
            {
                // Running and waiting share the hourglass icon and differ only in colour, blue
                // versus amber.
                statusIconKey = "PROCESS_HOURGLASS";
                statusBrush = StatusBrush(249, 168, 37);
            }
            else
            {
                // An unrecognised status gets the CONDUCTOR icon and no brush, so the vector keeps
                // its existing foreground.
                statusIconKey = "CONDUCTOR";
                statusBrush = null;
            }
            GlobalVariables.applyStepIconHybrid(this.imgStatus, this.imgStatusVector, statusIconKey);
            if (statusBrush != null)
            {
                this.imgStatusVector.Foreground = statusBrush;
            }
        }
        /// <summary>
        /// Freezing makes the brush read-only, so WPF can use it without change tracking and from
        /// other threads; a new brush is built on each call.
        /// </summary>
        private static Brush StatusBrush(byte r, byte g, byte b)
        {
            SolidColorBrush brush = new SolidColorBrush(Color.FromRgb(r, g, b));
            brush.Freeze();
            return brush;
        }
    }
}
