/*
 * A dialog that changes one user's password. It checks the new password against local rules, then
 * issues an update through the server RPC client, storing the uppercased and trimmed result of
 * Crypt.getMd5. On success it sets okPressed and hides.
 */
using BRALEVAN.Support;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MaestroService;

namespace BRALEVAN.GeneralWindow
{
    public partial class UserPassword : Window
    {
        public bool okPressed = false;
        public string userName = "";

        public UserPassword(string user_name)
        {
            InitializeComponent();
            userName = user_name;
            Title = "Change password for: " + userName;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            string newPass = pbNewPassword.Password;
            string confirmPass = pbConfirmPassword.Password;

            // The checks run in order, and the first one that fails shows its warning and returns
            // without touching the server. For example, "abcdefgh" passes the length check but
            // stops at the uppercase check.
            if (newPass.Length < 8)
            {
                MessageBox.Show("Password must be at least 8 characters.", "Validation Error",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!newPass.Any(char.IsUpper))
            {
                MessageBox.Show("Password must contain at least one uppercase letter.", "Validation Error",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!newPass.Any(char.IsLower))
            {
                MessageBox.Show("Password must contain at least one lowercase letter.", "Validation Error",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!newPass.Any(char.IsDigit))
            {
                MessageBox.Show("Password must contain at least one number.", "Validation Error",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (newPass != confirmPass)
            {
                MessageBox.Show("Passwords do not match.", "Validation Error",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // User ids are matched case-insensitively, and single quotes in the name are doubled
            // to fit the SQL literal, so O'Neil becomes 'O''Neil'.
            string sql = "update t_user set password_md5='" + Crypt.getMd5(pbNewPassword.Password).ToUpper().Trim() +
                         "' where upper(user_id) = upper('" + userName.Trim().Replace("'", "''") + "')";
            try
            {
                _ = MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, sql);
                _ = MessageBox.Show("Password successfully changed", "Info");
                okPressed = true;
                Hide();
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
    }
}
