/*
 * Creates or edits a t_user row holding a user id, a role from 0 to 3, and the upper-cased result
 * of Crypt.getMd5 on the password. Apply chooses between an insert in create mode, an update that
 * includes the password, or an update that leaves the password alone when the password box holds a
 * fixed literal. It then runs the statement through executeAbcQuery and hides the window on a
 * one-row result.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for SysUserSetting.xaml
    /// </summary>
    public partial class SysUserSetting : Window
    {
        /// <summary>
        /// Decides between insert and update in btnApply_Click.
        /// </summary>
        bool createMode = false;

        public SysUserSetting(bool create_mode, String user_guid, String user_id, String user_role)
        {
            InitializeComponent();

            // Roles are the strings "0" to "3"; if the given role matches none of them, the first
            // entry is selected below.
            cbRole.Items.Add("0");
            cbRole.Items.Add("1");
            cbRole.Items.Add("2");
            cbRole.Items.Add("3");
            createMode = create_mode;
            tbUID.Text = user_guid;
            tbUserID.Text = user_id;
            GlobalVariables.selectComboValue(cbRole, user_role);
            if (create_mode)
            {
                tbPassword.Password = "";
            }
            if (cbRole.SelectedIndex < 0)
            {
                cbRole.SelectedIndex = 0;
            }
        }

        static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts passwords of 8 or more characters and user ids of at least 4, and requires a
        /// role to be selected.
        /// </summary>
        bool check()
        {
            if (tbPassword.Password.Length < 8)
            {
                MessageBox.Show("Password length should be more than 8 characters");
                return false;
            }
            if (tbUserID.Text.Length < 4)
            {
                MessageBox.Show("User name missing or invalid");
                return false;
            }
            if (cbRole.SelectedIndex < 0)
            {
                MessageBox.Show("Role missing");
                return false;
            }
            return true;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            bool changePass = false;
            // When the password box holds exactly this literal, changePass is false and an edit
            // leaves password_md5 untouched; any other text is hashed and written. Create mode
            // hashes the password regardless.
            if (GlobalVariables.match(tbPassword.Password, "12345678910111213141516171819202122232425"))
            {
                changePass = false;
            }
            else
            {
                changePass = true;
            }

            string cmd = "";
            if (check())
            {
                if (createMode)
                {
                    // The user id is upper-cased and trimmed, and the role's selected value is
                    // written as an unquoted number.
                    cmd = "insert into t_user(user_uid,user_id,password_md5,user_role) values('" + sqlText(tbUID.Text) + "','" + sqlText(tbUserID.Text.ToUpper().Trim()) + "','" + Crypt.getMd5(tbPassword.Password).ToUpper().Trim() + "'," + cbRole.SelectedValue.ToString() + ")";
                }
                else if (changePass)
                {
                    cmd = "update t_user set password_md5='" + Crypt.getMd5(tbPassword.Password).ToUpper().Trim() + "', user_id='" + sqlText(tbUserID.Text.ToUpper().Trim()) + "', user_role=" + cbRole.SelectedValue.ToString() + " where user_uid='" + sqlText(tbUID.Text) + "'";
                }
                else
                {
                    cmd = "update t_user set user_id='" + sqlText(tbUserID.Text.ToUpper().Trim()) + "', user_role=" + cbRole.SelectedValue.ToString() + " where user_uid='" + sqlText(tbUID.Text) + "'";
                }

                try
                {
                    long rv = MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, cmd);
                    // A one-row result shows a notice that the messaging service must be restarted
                    // before new users take effect, then hides the window.
                    if (rv == 1)
                    {
                        MessageBox.Show("BraleVan messaging service needs to be restarted in order to apply new users", "Information");
                        this.Hide();

                    }
                    else
                    {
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
