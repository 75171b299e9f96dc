/*
 * Edits the automatic rerun settings of one step: it shows the step's current values, checks them
 * on OK and hides with okPressed set, leaving the caller to read the fields.
 */
using BRALEVAN.UserControls;
using System.Windows;

namespace BRALEVAN.GeneralWindow;

/// <summary>
/// Interaction logic for StepRerunConfig.xaml
/// </summary>
public partial class StepRerunConfig : Window
{

    /// <summary>
    /// Stays false unless OK passed validation, so closing any other way reads as cancelled.
    /// </summary>
    public bool okPressed = false;

    public StepRerunConfig(StepItem step)
    {
        InitializeComponent();
        GlobalVariables.setNumberRule(tbRestartCount);
        GlobalVariables.setNumberRule(tbSleepSeconds);
        checkAutoRestart.IsChecked = step.isAutoRerun;
        labelStepName.Content = step.itemName.Text;
        tbRestartCount.Text = step.rMaxRunCount.ToString();
        tbSleepSeconds.Text = step.rInterval.ToString();
        imgStep.Source = GlobalVariables.getStepImage(step.getStepType()).ImageSource;
    }

    private void btnOK_Click(object sender, RoutedEventArgs e)
    {
        if (tbRestartCount.Text.Trim().Length == 0 || tbSleepSeconds.Text.Trim().Length == 0)
        {
            MessageBox.Show("Invalid or missing data", "Error");
            okPressed = false;
            return;
        }
        // The restart count times the sleep seconds must lie between 2 and 36000 seconds, ten
        // hours; e.g. 5 × 60 = 300 passes, while 100 × 600 = 60000 and 1 × 1 = 1 fail.
        if (
            (long.Parse(tbRestartCount.Text) * long.Parse(tbSleepSeconds.Text)) > 36000L
            ||
            (long.Parse(tbRestartCount.Text) * long.Parse(tbSleepSeconds.Text)) < 2L
            )
        {
            MessageBox.Show("Max duration for restart is 10 hours before timeout.\n\nExample,\nMultiplication of two values should be between 2 and 36,000", "Error");
            okPressed = false;
            return;
        }
        okPressed = true;
        Hide();
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        okPressed = false;
        Hide();
    }
}
