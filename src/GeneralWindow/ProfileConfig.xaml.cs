/*
 * Saves a named column-profile SQL expression for one platform type into t_column_profile_sql,
 * either inserting a new row or updating an existing one. The constructor's is_edit flag sets the
 * mode only by disabling the name box, and btnOK_Click later reads that enabled state to choose
 * INSERT or UPDATE. Before it is placed into the statement, the SQL text goes through
 * Crypt.B64_Encode into profile_sql_64, and the name is trimmed and lower-cased. On success the
 * window closes; on a false result it stays open with the fields intact.
 */
using System;
using System.Windows;
using BRALEVAN.Support;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for ProfileConfig.xaml
    /// </summary>
    public partial class ProfileConfig : Window
    {
        /// <summary>
        /// Written to and matched against platform_type; the constructor always overwrites this
        /// default with job_type.
        /// </summary>
        private string jobType = "REDSHIFT";

        public ProfileConfig(bool is_edit, string job_type)
        {
            InitializeComponent();

            // In edit mode the name identifies the row to update, so it is locked, and this
            // enabled state is the only record of the mode.
            if (is_edit) tbName.IsEnabled = false;
            else tbName.IsEnabled = true;

            jobType = job_type;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An enabled name box means a new profile, so it is inserted.
                if (tbName.IsEnabled)
                {
                    string SqlString = @"INSERT INTO public.t_column_profile_sql
(platform_type, profile_name, profile_description, profile_sql_64)
VALUES('$type', '$name', '$description', '$expression')";
                    // Quotes in the type, name and description are doubled to keep them inside
                    // their literals, while the expression is passed through Crypt.B64_Encode
                    // instead.
                    SqlString = SqlString.Replace("$type", jobType.Replace("'", "''"))
                        .Replace("$name", tbName.Text.Trim().ToLower().Replace("'", "''"))
                        .Replace("$description", tbDescription.Text.Trim().Replace("'", "''"))
                        .Replace("$expression", Crypt.B64_Encode(tbSQL.Text.Trim()));
                    if (GlobalVariables.executeJdbcQuery("ABC", "sqlmaestro", SqlString))
                    {
                        MessageBox.Show("Record updated.." + tbName.Text);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Error updating record.." + tbName.Text, "Error");
                    }
                }
                else
                {
                    // Edit mode changes only the description and the SQL, and it finds the row by
                    // platform and a case-insensitive name comparison.
                    string SqlString = @"UPDATE public.t_column_profile_sql
SET profile_description='$description', profile_sql_64='$expression' where platform_type='$type' and lower(profile_name)=lower('$name')";
                    SqlString = SqlString.Replace("$type", jobType.Replace("'", "''"))
                        .Replace("$name", tbName.Text.Trim().ToLower().Replace("'", "''"))
                        .Replace("$description", tbDescription.Text.Trim().Replace("'", "''"))
                        .Replace("$expression", Crypt.B64_Encode(tbSQL.Text.Trim()));
                    // A false result shows an error and keeps the window open, so the user can
                    // retry without retyping.
                    if (GlobalVariables.executeJdbcQuery("ABC", "sqlmaestro", SqlString))
                    {
                        MessageBox.Show("Record updated.." + tbName.Text);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Error updating record.." + tbName.Text, "Error");
                    }
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to save profile", ex.Message, ex.StackTrace, this);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
