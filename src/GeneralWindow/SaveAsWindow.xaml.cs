/*
 * Asks for a workflow name and limits it to letters, digits and underscores as it is typed or
 * pasted. OK trims and uppercases the text, rejects names shorter than two characters, writes the
 * result back to the box and hides the window with okPressed set.
 */
using BRALEVAN.UserControls;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SaveAsWindow.xaml
    /// </summary>
    public partial class SaveAsWindow : Window
    {

        private static readonly Regex AllowedRun = new Regex("^[A-Za-z0-9_]+$");
        private static readonly Regex Disallowed = new Regex("[^A-Za-z0-9_]");


        public bool okPressed;
        public SaveAsWindow()
        {
            InitializeComponent();            
        }
        private void tbJobName_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects any input chunk with a character outside the allowed set. Typed lowercase
            // stays lowercase until OK.
            e.Handled = !AllowedRun.IsMatch(e.Text);
        }

        private void tbJobName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is refused at key-down, since a WPF TextBox does not pass it through
            // PreviewTextInput.
            if (e.Key == Key.Space) e.Handled = true;
        }

        private void tbJobName_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String strTemp = (String)e.DataObject.GetData(typeof(String));
                // Strips forbidden characters and uppercases the rest, so pasting "my job-1"
                // inserts "MYJOB1" over the current selection.
                var allowedText = Disallowed.Replace(strTemp ?? "", "").ToUpper();

                e.CancelCommand();
                if (allowedText.Length > 0) tbJobName.SelectedText = allowedText;
            }
            else
            {
                e.CancelCommand();
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            string newName = tbJobName.Text.Trim().ToUpper();
            // A single character, or text that is all spaces, is rejected after trimming.
            if (newName.Length < 2)
            {
                MessageBox.Show("Invalid Workflow Name", "Error");
                okPressed = false;
                return;
            }

            tbJobName.Text = newName;
            okPressed = true;
            this.Hide();
        }
    }
}
