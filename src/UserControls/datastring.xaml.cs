/*
 * Shows one string value in a text box, and draws its border while the mouse is over it using the
 * shared thickness values from GlobalVariables.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for DataString.xaml
    /// </summary>
    public partial class DataString : UserControl
    {
        public DataString(string data)
        {
            this.InitializeComponent();
            this.tbValue.Text = data;
        }

        private void tbValue_MouseEnter(object sender, MouseEventArgs e)
        {
            this.tbValue.BorderThickness = GlobalVariables.thickness1;
        }

        private void tbValue_MouseLeave(object sender, MouseEventArgs e)
        {
            this.tbValue.BorderThickness = GlobalVariables.thickness0;
        }
    }
}
