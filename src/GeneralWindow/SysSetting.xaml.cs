/*
 * Edits the value of one named parameter in the table whose name the caller passes, treating any
 * parameter whose name contains "password" through a masked box and Crypt.B64_Encode. The
 * constructor picks which input is visible and whether anything can be edited from the static
 * indicator and the parameter name. Apply validates, encodes passwords, and runs one UPDATE
 * through executeAbcQuery, setting okPressed and hiding the window when exactly one row changes.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SysSetting.xaml
    /// </summary>
    public partial class SysSetting : Window
    {
        String abcTableName = "";
        /// <summary>
        /// Becomes true only after an update that changed exactly one row; it stays false if the
        /// user leaves without a successful apply.
        /// </summary>
        public bool okPressed;

        public SysSetting(String param_name, String param_value, String static_indicator, String abc_table_name)
        {
            InitializeComponent();
            tbParameter.Text = param_name;
            abcTableName = abc_table_name;
            // A static indicator matching "t" locks every input and the Apply button, so the
            // window only displays the value.
            if (GlobalVariables.match(static_indicator, "t"))
            {
                tbParameter.IsEnabled = false;
                tbValue.IsEnabled = false;
                tbPassword.IsEnabled = false;
                btnApply.IsEnabled = false;
                if (param_name.ToLower().Trim().Contains("password"))
                {
                    tbPassword.Password = Crypt.B64_Decode(param_value);
                    lblValue.Visibility = Visibility.Hidden;
                    tbValue.Visibility = Visibility.Hidden;
                }
                else
                {
                    tbValue.Text = param_value;
                    lblPassword.Visibility = Visibility.Hidden;
                    tbPassword.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // The password test is a case-insensitive substring match on the trimmed name, so
                // "DB_Password" also counts. The parameter name is never editable.
                if (param_name.ToLower().Trim().Contains("password"))
                {
                    tbParameter.IsEnabled = false;
                    tbValue.IsEnabled = false;
                    tbPassword.IsEnabled = true;
                    btnApply.IsEnabled = true;
                    tbPassword.Password = Crypt.B64_Decode(param_value);
                    lblValue.Visibility = Visibility.Hidden;
                    tbValue.Visibility = Visibility.Hidden;
                }
                else
                {
                    tbParameter.IsEnabled = false;
                    tbValue.IsEnabled = true;
                    tbPassword.IsEnabled = false;
                    btnApply.IsEnabled = true;
                    tbValue.Text = param_value;
                    lblPassword.Visibility = Visibility.Hidden;
                    tbPassword.Visibility = Visibility.Hidden;
                }
            }

        }

        static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Password parameters need more than 8 characters, so 9 or more; other parameters need a
        /// non-empty value.
        /// </summary>
        bool check()
        {
            if (tbParameter.Text.ToLower().Trim().Contains("password") && tbPassword.Password.Length <= 8)
            {
                MessageBox.Show("Password must be more than 8 characters", "Error");
                return false;
            }
            if (tbValue.Text.Length < 1 && !tbParameter.Text.ToLower().Trim().Contains("password"))
            {
                MessageBox.Show("Parameter value is missing", "Error");
                return false;
            }
            return true;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (check())
            {
                String param_value = "";
                if (tbParameter.Text.ToLower().Trim().Contains("password"))
                {
                    param_value = Crypt.B64_Encode(tbPassword.Password);
                }
                else
                {
                    param_value = tbValue.Text;
                }
                // The update is matched by param_name, and success means exactly one matching row
                // was changed.
                string cmd = "update " + abcTableName + " set param_value='" + sqlText(param_value) + "' where param_name='" + sqlText(tbParameter.Text) + "'";

                try
                {
                    long rv = MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd);
                    if (rv == 1)
                    {
                        okPressed = true;
                        this.Hide();
                    }
                    else
                    {
                        // Zero rows, or more than one, is reported as a failure and the window
                        // stays open.
                        MessageBox.Show("No rows were affected", "Error");
                    }
                }
                catch (System.SystemException se)
                {
                    MaestroMessageBox.Show("Error", se, this);
                }
            }
        }
    }
}
