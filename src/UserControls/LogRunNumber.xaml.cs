/*
 * A log list entry for one run. It shows the start and end times, puts the status and times in the
 * tooltip, and picks a status bitmap from the status text. The status is trimmed and upper-cased
 * and matched by substring, with the first matching group winning. Running and waiting states
 * share the hourglass, and any other status falls back to a clock icon.
 */
using System.Windows.Controls;
using BRALEVAN.Properties;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for LogRunNumber.xaml
    /// </summary>
    public partial class LogRunNumber : UserControl
    {
        public string runNumber;
        public string statusCode;
        public string startTime;
        public string endTime;
        public LogRunNumber(string run_number,string status_code,string started,string ended)
        {
            InitializeComponent();
            this.ToolTip = "Status: "+status_code+", Started: "+started+", Ended: "+ended;
            this.runNumber = run_number;
            this.statusCode = status_code;
            this.startTime = started;
            this.endTime = ended;
            this.tbEnded.Text = this.endTime;
            this.tbStarted.Text = this.startTime;
            // A null status becomes an empty string, which matches nothing and gets the clock
            // icon.
            string statusNorm = (statusCode ?? "").Trim().ToUpperInvariant();
            System.Drawing.Bitmap statusIcon;
            if (statusNorm.Contains("COMPLETE") || statusNorm.Contains("SUCCESS"))
            {
                statusIcon = Properties.Resources.process_success;
            }
            else if (statusNorm.Contains("FAIL") || statusNorm.Contains("ERROR") || statusNorm.Contains("TERMIN") || statusNorm.Contains("CANCEL") || statusNorm.Contains("ABORT"))
            {
                statusIcon = Properties.Resources.process_failed;
            }
            else if (statusNorm.Contains("SKIP"))
            {
                statusIcon = Properties.Resources.process_skipped;
            }
            else if (statusNorm.Contains("RUN") || statusNorm.Contains("PROGRESS") || statusNorm.Contains("WAIT") || statusNorm.Contains("PEND") || statusNorm.Contains("HOLD") || statusNorm.Contains("QUEUE"))
            {
                statusIcon = Properties.Resources.process_hourglass;
            }
            else
            {
                statusIcon = Properties.Resources.icon_clock;
            }
            // The resources are System.Drawing bitmaps, which a WPF Image cannot show, so each is
            // converted to a BitmapSource and read back as the brush's ImageSource.
            this.imgState.Source = new System.Windows.Media.ImageBrush(GlobalVariables.getBitmapSourceFromBitmap(statusIcon)).ImageSource;


        }
    }
}
