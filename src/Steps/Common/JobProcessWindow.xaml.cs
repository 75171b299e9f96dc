/*
 * Dialog holding its JobProcess step and an okPressed flag; nothing here changes either after the
 * constructor stores the step.
 */
using System.Windows;

namespace BRALEVAN.Steps.Common
{
    /// <summary>
    /// Interaction logic for JobProcessWindow.xaml
    /// </summary>
    public partial class JobProcessWindow : Window
    {
        public bool okPressed = false;
        public JobProcess step = null;
        public JobProcessWindow(JobProcess job_process)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            this.step = job_process;
        }
    }
}
