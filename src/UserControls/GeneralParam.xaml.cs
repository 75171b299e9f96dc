/*
 * Builds one labelled input row from a text line of the form name,value. The name goes to tbName,
 * and the second field is passed through Crypt.B64_Decode. The row shows that value in a masked
 * PasswordBox or a plain TextBox, depending on the name. Both constructors replace whatever grid
 * holds with that single input, and getValue later reads the current text back out of it.
 */
using BRALEVAN.Support;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for GeneralParam.xaml
    /// </summary>
    public partial class GeneralParam : UserControl
    {
        public GeneralParam(string argLine)
        {
            InitializeComponent();
            // Only the first two comma-separated fields are used, and anything after the second
            // comma is ignored. A line with no comma makes splitArgs[1] throw
            // IndexOutOfRangeException.
            string[] splitArgs = argLine.Split(',');
            tbName.Text = splitArgs[0].Trim();
            // isPassword reads tbName, so the name must be assigned before this check.
            if (!isPassword())
            {
                // Clearing first leaves exactly one input control in grid, which getValue relies
                // on when it returns the first one it finds.
                grid.Children.Clear();
                TextBox tb = new TextBox();
                tb.Text = Crypt.B64_Decode(splitArgs[1]);
                tb.Margin = new Thickness(0, 0, 0, 0);
                tb.VerticalContentAlignment = VerticalAlignment.Center;
                grid.Children.Add(tb);
            }
            else
            {
                grid.Children.Clear();
                PasswordBox pwb = new PasswordBox();
                pwb.Password = Crypt.B64_Decode(splitArgs[1]);
                pwb.Margin = new Thickness(0, 0, 0, 0);
                pwb.VerticalContentAlignment = VerticalAlignment.Center;
                grid.Children.Add(pwb);
            }  
        }
        public GeneralParam(string argLine, bool editable)
        {
            InitializeComponent();
            string[] splitArgs = argLine.Split(',');
            tbName.Text = splitArgs[0].Trim();
            if (!isPassword())
            {
                grid.Children.Clear();
                TextBox tb = new TextBox();
                tb.Text = Crypt.B64_Decode(splitArgs[1]);
                tb.Margin = new Thickness(0, 0, 0, 0);
                tb.VerticalContentAlignment = VerticalAlignment.Center;
                grid.Children.Add(tb);
            }
            else
            {
                grid.Children.Clear();
                PasswordBox pwb = new PasswordBox();
                pwb.Password = Crypt.B64_Decode(splitArgs[1]);
                pwb.Margin = new Thickness(0, 0, 0, 0);
                pwb.VerticalContentAlignment = VerticalAlignment.Center;
                grid.Children.Add(pwb);
            }
            // The grid holds only the control added above, so this disables it whatever its type,
            // while getValue can still read its decoded value.
            if (!editable)
            {
                foreach(UIElement ele in grid.Children)
                {
                    if(ele is PasswordBox)
                    {
                        ele.IsEnabled = false;
                    }
                    else if (ele is TextBox)
                    {
                        ele.IsEnabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Case-insensitive substring test on the displayed name: "Api_Token" lowers to
        /// "api_token", which contains "token", so it gets a PasswordBox.
        /// </summary>
        private bool isPassword()
        {
            if(tbName.Text.ToLower().Contains("password") || tbName.Text.ToLower().Contains("secret") || tbName.Text.ToLower().Contains("key")
                || tbName.Text.ToLower().Contains("token"))
            {
                return true;
            }
            return false;
        }
        public string getValue()
        {
            foreach(UIElement ele in grid.Children)
            {
                if(ele is PasswordBox)
                {
                    PasswordBox tb = (PasswordBox)ele;
                    return tb.Password;
                }
                else if (ele is TextBox)
                {
                    TextBox tb = (TextBox)ele;
                    return tb.Text;
                }
            }
            // Reached only when grid holds no TextBox or PasswordBox, which neither constructor
            // leaves.
            return "none";
        }
    }
}
