/*
 * Dialog that collects a line of tag text. Single quotes, double quotes, backslashes and line
 * breaks are removed whenever the text changes. Apply accepts only non-blank text, sets okPressed
 * and hides the window, so the caller can still read tbTags. Cancel hides the window with
 * okPressed false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SetTagsWindow.xaml
    /// </summary>
    public partial class SetTagsWindow : Window
    {
        public bool okPressed = false;
        public SetTagsWindow()
        {
            InitializeComponent();

            tbTags.TextChanged += tbTags_TextChanged;
        }

        void tbTags_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typed or pasted text loses these characters at once, so the tags always stay one
            // line with no quotes or backslashes.
            tbTags.Text = tbTags.Text.Replace("'", "");
            tbTags.Text = tbTags.Text.Replace("\r", "");
            tbTags.Text = tbTags.Text.Replace("\n", "");
            tbTags.Text = tbTags.Text.Replace("\\", "");
            tbTags.Text = tbTags.Text.Replace("\"", "");
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (tbTags.Text.Trim().Length == 0)
            {
                return;
            }

            this.okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

    }
}
