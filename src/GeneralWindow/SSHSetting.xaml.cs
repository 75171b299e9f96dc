/*
 * Edits one SSH connection record and saves it to the connection2 table through the
 * MaestroServerRPC client. The parameterless constructor opens in create mode, where saving
 * inserts a row. The other constructor fills the fields from an existing record and locks the
 * name, so saving updates the row matched by that name. Key options travel as one colon-separated
 * string that getPemSetting builds and loadPemSetting reads back, stored in the
 * database_instance_nm column. Every save and test first passes check(), and a successful test
 * save switches the window into edit mode so later saves update instead of inserting again.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using System;
using System.Windows;

namespace BRALEVAN.GeneralWindow;

/// <summary>
/// Interaction logic for SSHSetting.xaml
/// </summary>
public partial class SSHSetting : Window
{
    /// <summary>
    /// True while saving should insert a new row; false once the record exists, so saves become
    /// updates keyed on the connection name.
    /// </summary>
    public bool isCreateMode = true;

    public SSHSetting()
    {
        InitializeComponent();
        GlobalVariables.enforceProperName(tbConnection);
        isCreateMode = true;
        loadPemFile();
    }

    public SSHSetting(string connection_name, string port, string host_name, string user_name, string password_encr, string pem_setting)
    {
        InitializeComponent();
        GlobalVariables.enforceProperName(tbConnection);
        isCreateMode = false;
        tbConnection.Text = connection_name;
        tbPort.Text = port;
        tbHost.Text = host_name;
        tbUser.Text = user_name;
        // The stored password goes through Crypt.B64_Decode here and Crypt.B64_Encode on save, so
        // the field holds the value the user typed.
        tbPassword.Password = Crypt.B64_Decode(password_encr);
        // loadPemFile runs before loadPemSetting so that a stored three-part setting overwrites
        // any key path found on the server.
        loadPemFile();
        loadPemSetting(pem_setting);
        // The connection name is the key the update statement matches on, so it cannot be edited
        // for an existing record.
        if (isCreateMode == false) tbConnection.IsEnabled = false;
    }

    private static string sqlText(string value)
    {
        // Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        // becomes O''Neil; null becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }

    private void loadPemSetting(string db_string)
    {
        // Expects auth:transport:path, e.g. key:sftp:/home/u/.ssh/id_rsa checks both boxes and
        // sets the path; any other part count, including a path that holds a colon, leaves the
        // controls unchanged.
        string[] arr = db_string.Split(':');

        if (arr.Length == 3)
        {
            if (arr[0].Contains("key")) checkUsePem.IsChecked = true;
            else checkUsePem.IsChecked = false;

            if (arr[1].Contains("sftp")) checkUseSFTP.IsChecked = true;
            else checkUseSFTP.IsChecked = false;

            tbPemPath.Text = arr[2].Trim();
        }
    }

    private string getPemSetting()
    {
        // Builds the form loadPemSetting reads: key or raw, then sftp or ssh, then the path, with
        // a blank path written as none; for example PEM unchecked, SFTP checked and an empty path
        // give raw:sftp:none.
        string ret = "";
        if (checkUsePem.IsChecked == true) ret = "key";
        else ret = "raw";

        if (checkUseSFTP.IsChecked == true) ret += ":sftp";
        else ret += ":ssh";

        string pem_path = tbPemPath.Text;
        if (string.IsNullOrWhiteSpace(pem_path)) pem_path = "none";
        ret = ret + ":" + pem_path.Trim();
        return ret;
    }

    private bool loadPemFile()
    {
        // A path already in the box is kept and counts as success, so the server is only asked
        // when the box is blank.
        if (tbPemPath.Text.Trim().Length > 0) return true;
        try
        {
            // Asks the server to run a shell search for id_rsa under ~/.ssh and takes the first
            // element of the result; an exception from the call or the indexing lands in the catch
            // below.
            tbPemPath.Text = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "find ~/.ssh -name id_rsa | head -n1")[0];
            return true;
        }
        catch (SystemException)
        {
            MaestroMessageBox.Show("Error", "Cannot load id_rsa file path.", owner: this);
            return false;
        }
    }

    private void btnSave_Click(object sender, RoutedEventArgs e)
    {
        // check() shows its own message for the first missing or invalid field.
        if (check() == false) return;
        try
        {
            string commandString = "";
            if (isCreateMode == true)
            {
                // Text values go through sqlText, the port is placed unquoted after check()
                // confirmed it parses as an int, and the connection type is written as H.
                commandString = "insert into connection2 (connection_nm, port_num,host_distinguished_nm,database_instance_nm,login_nm,password_encrypted_txt,connection_type_cd,secondary_distinguished_nm) values('" + sqlText(tbConnection.Text.Trim()) + "'," + tbPort.Text.Trim() + ",'" + sqlText(tbHost.Text.Trim()) + "','" + sqlText(getPemSetting()) + "','" + sqlText(tbUser.Text) + "','" + Crypt.B64_Encode(tbPassword.Password) + "','H','NULL')";
            }
            else
            {
                // The row is found by a case-insensitive match on the locked connection name.
                commandString = "update connection2 set port_num='" + tbPort.Text + "', host_distinguished_nm='" + sqlText(tbHost.Text.Trim()) + "', database_instance_nm='" + sqlText(getPemSetting()) + "', login_nm='" + sqlText(tbUser.Text.Trim()) + "', password_encrypted_txt='" + Crypt.B64_Encode(tbPassword.Password) + "', connection_type_cd='H' where upper(connection_nm) like upper('" + sqlText(tbConnection.Text.Trim()) + "')";
            }
            // Only a result of exactly 1 counts as success; anything else reports a save error and
            // keeps the window open.
            if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, commandString) == 1)
            {
                MessageBox.Show("Saved\n" + tbConnection.Text, "Info");
                // Hide keeps the window object alive, so the caller can still read its fields
                // after the dialog disappears.
                Hide();
                return;
            }
            else
            {
                MessageBox.Show("Save ERROR\n" + tbConnection.Text, "ERROR");
                return;
            }
        }
        catch (SystemException err)
        {
            MaestroMessageBox.Show("Save Error", "Failed to save connection: " + tbConnection.Text, err.Message, err.StackTrace, owner: this);
            return;
        }
    }

    private void btnTestLocal_Click(object sender, RoutedEventArgs e)
    {
        if (check())
        {
            try
            {
                string commandString = "";
                if (isCreateMode == true)
                {
                    commandString = "insert into connection2 (connection_nm, port_num,host_distinguished_nm,database_instance_nm,login_nm,password_encrypted_txt,connection_type_cd,secondary_distinguished_nm) values('" + sqlText(tbConnection.Text.Trim()) + "'," + tbPort.Text.Trim() + ",'" + sqlText(tbHost.Text.Trim()) + "','" + sqlText(getPemSetting()) + "','" + sqlText(tbUser.Text) + "','" + Crypt.B64_Encode(tbPassword.Password) + "','H','NULL')";
                }
                else
                {
                    commandString = "update connection2 set port_num='" + tbPort.Text + "', host_distinguished_nm='" + sqlText(tbHost.Text.Trim()) + "', database_instance_nm='" + sqlText(getPemSetting()) + "', login_nm='" + sqlText(tbUser.Text.Trim()) + "', password_encrypted_txt='" + Crypt.B64_Encode(tbPassword.Password) + "', connection_type_cd='H' where upper(connection_nm) like upper('" + sqlText(tbConnection.Text.Trim()) + "')";
                }
                // The record is saved before testing because the server test looks the connection
                // up by name.
                if (MaestroServerRPC.client.executeAbcQuery(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, commandString) == 1)
                {
                    // After a successful save the row exists, so later saves and tests must update
                    // it rather than insert the same name again.
                    isCreateMode = false;
                    tbConnection.IsEnabled = false;
                    if (MaestroServerRPC.client.testSshUsingName(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbConnection.Text))
                    {
                        MessageBox.Show("SSH Test SUCCESS", "Info");
                    }
                    else
                    {
                        MessageBox.Show("SSH Test Failed", "Error");
                    }
                }
                else
                {
                    MessageBox.Show("Save ERROR\n" + tbConnection.Text, "ERROR");
                }
            }
            catch (SystemException err)
            {
                MaestroMessageBox.Show("Save Error", "Failed to save connection: " + tbConnection.Text, err.Message, err.StackTrace, owner: this);
            }
        }
        else
        {
            // Shown after the specific message that check() already displayed.
            MessageBox.Show("Missing SSH Connection Information", "Error");
        }
    }

    private bool check()
    {
        try
        {
            // int.Parse rejects empty, non-numeric and out-of-range text, e.g. 22 passes and 22a
            // fails.
            int port_num = int.Parse(tbPort.Text);
        }
        catch
        {
            MessageBox.Show("Invalid port number..");
            return false;
        }
        if (GlobalVariables.isNullOrEmpty(tbConnection.Text))
        {
            MessageBox.Show("Connection name missing");
            return false;
        }
        if (GlobalVariables.isNullOrEmpty(tbHost.Text))
        {
            MessageBox.Show("Host name missing");
            return false;
        }
        if (GlobalVariables.isNullOrEmpty(tbUser.Text))
        {
            MessageBox.Show("User name missing");
            return false;
        }
        if (GlobalVariables.isNullOrEmpty(tbPort.Text))
        {
            MessageBox.Show("Port missing");
            return false;
        }
        // A password is required only when key authentication is off; comparing IsChecked to false
        // also skips this for an indeterminate box.
        if (checkUsePem.IsChecked == false && GlobalVariables.isNullOrEmpty(tbPassword.Password))
        {
            MessageBox.Show("Password missing");
            return false;
        }
        return true;
    }

    private void checkUsePem_Click(object sender, RoutedEventArgs e)
    {
        // Turning key use off writes none, which getPemSetting then stores as the path.
        if (checkUsePem.IsChecked == false)
        {
            tbPemPath.Text = "none";
        }
        else
        {
            // When key use is turned on and a key path is available, the password is cleared
            // because the key authenticates instead.
            if (loadPemFile())
            {
                tbPassword.Clear();
            }
        }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
    }

    private void btnHelp_Click(object sender, RoutedEventArgs e)
    {
        string message = @"Requirements:
1. Private key file id_rsa, and public key file id_rsa.pub should be available on folder called .ssh on default home folder of user,
For Example (if the home folder is /home/maestro, there are two key files on .ssh folder),
/home/maestro/.ssh/id_rsa
/home/maestro/.ssh/id_rsa.pub

2. The contents of /home/maestro/.ssh/id_rsa.pub should be shared with remote server, remote server adds .pub file contents to authorized_keys list so that maestro can use private key to authenticate.

3. If above steps are done you can share below file contents (excluding markers) to remote server admin.

[Public Key Start]
$CONTENTS
[Public Key Stop]
";
        string contents = "";
        try
        {
            // Reads the server's public key as a compressed shell result and unpacks it with
            // zipUnCompress.
            contents = GlobalVariables.zipUnCompress(MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "cat ~/.ssh/id_rsa.pub"));
        }
        catch (SystemException)
        {
            MaestroMessageBox.Show("Error", "Cannot find public key on maestro master server.", owner: this);
            // An error line takes the key's place so the help dialog still opens with the
            // instructions.
            contents = "Error: Error retrieving public key on maestro master server on path ~/.ssh/id_rsa.pub.\n";
        }

        // The key text, or the error line, replaces the $CONTENTS marker before the dialog is
        // shown modally.
        MaestroDialog dlg = new MaestroDialog(message.Replace("$CONTENTS",contents))
        {
            Owner = this,
            Title = "Passwordless Key Information"
        };
        dlg.ShowDialog();
    }
}
