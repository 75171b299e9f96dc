/*
 * Collects column-resizing options: a size factor, a size modulo, a casing mode and a
 * Pascal-casing flag, all offered as strings. Apply sets okPressed and hides the window. Cancel
 * only hides it, so okPressed stays at whatever value it had, which is false unless an earlier
 * Apply set it.
 */
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class ResizeColumnWindow : Window
    {
        /// <summary>
        /// Cancel never resets this, so if the same window is shown again after an Apply, it still
        /// reports true.
        /// </summary>
        public bool okPressed = false;
        public ResizeColumnWindow()
        {
            InitializeComponent();

            // Nineteen factors from 1.0 to 10.0 in steps of 0.5, with none selected at the start,
            // so SelectedIndex is -1 until the user picks one.
            cbFactor.Items.Add("1.0");
            cbFactor.Items.Add("1.5");
            cbFactor.Items.Add("2.0");
            cbFactor.Items.Add("2.5");
            cbFactor.Items.Add("3.0");
            cbFactor.Items.Add("3.5");
            cbFactor.Items.Add("4.0");
            cbFactor.Items.Add("4.5");
            cbFactor.Items.Add("5.0");
            cbFactor.Items.Add("5.5");
            cbFactor.Items.Add("6.0");
            cbFactor.Items.Add("6.5");
            cbFactor.Items.Add("7.0");
            cbFactor.Items.Add("7.5");
            cbFactor.Items.Add("8.0");
            cbFactor.Items.Add("8.5");
            cbFactor.Items.Add("9.0");
            cbFactor.Items.Add("9.5");
            cbFactor.Items.Add("10.0");

            // Eight powers of two, from 1 up to 128.
            cbSizeModulo.Items.Add("1");
            cbSizeModulo.Items.Add("2");
            cbSizeModulo.Items.Add("4");
            cbSizeModulo.Items.Add("8");
            cbSizeModulo.Items.Add("16");
            cbSizeModulo.Items.Add("32");
            cbSizeModulo.Items.Add("64");
            cbSizeModulo.Items.Add("128");

            cbCasing.Items.Add("UPPERCASE");
            cbCasing.Items.Add("lowercase");
            cbCasing.Items.Add("None");

            // The flag is offered as the text True or False, not as a bool value.
            cbPascalCasing.Items.Add("True");
            cbPascalCasing.Items.Add("False");
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }
}
