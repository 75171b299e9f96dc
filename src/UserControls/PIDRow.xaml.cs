/*
 * Displays one pipe-separated line as four fields: id, workflow, start and duration.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for PIDRow.xaml
    /// </summary>
    public partial class PIDRow : UserControl
    {
        public PIDRow(string lineData)
        {
            InitializeComponent();
            // The line must have at least four pipe-separated fields, or indexing throws.
            tbPID.Text = lineData.Split('|')[0];
            tbWorkflow.Text = lineData.Split('|')[1];
            tbStarted.Text = lineData.Split('|')[2];
            tbDuration.Text = lineData.Split('|')[3];
        }

    }
}
