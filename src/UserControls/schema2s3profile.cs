/*
 * A WPF row editor for a schema-to-S3 profile: name, object path, watermark column and a
 * comma-separated key list. Picking from cbKeys appends to that list. originalColumns is carried
 * along by clone but is not set through the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Lógica de interacción para Schema2S3Profile.xaml
    /// </summary>
    public partial class Schema2S3Profile : UserControl
    {
        public string originalColumns = "";

        public Schema2S3Profile(string profile_name, string object_path, string watermark_name, string keys)
        {
            InitializeComponent();
            // The name is stored lowercase and trimmed, so a clone's name goes through the same
            // normalising again.
            tbProfileName.Text = profile_name.ToLower().Trim();
            tbObjectPath.Text = object_path;
            cbWatermark.Text = watermark_name;
            tbKeys.Text = keys;
        }

        public Schema2S3Profile clone()
        {
            // originalColumns is copied separately because the constructor has no parameter for
            // it.
            return new Schema2S3Profile(tbProfileName.Text, tbObjectPath.Text, cbWatermark.Text, tbKeys.Text) { originalColumns = originalColumns};
        }

        private void cbKeys_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbKeys.SelectedIndex < 0) { return; }

            // The text is normalised to empty first, so the first key is written without a leading
            // comma.
            if (GlobalVariables.isNullOrEmpty(tbKeys.Text)) { tbKeys.Text = ""; }

            if (tbKeys.Text.Length == 0)
            {
                tbKeys.Text = GlobalVariables.getSelectedComboValue(cbKeys);
            }
            else
            {
                // Picking "date" when the box holds "id" gives "id,date"; repeated picks are not
                // filtered.
                tbKeys.Text = tbKeys.Text + "," + GlobalVariables.getSelectedComboValue(cbKeys);
            }

            // Clearing the selection lets the same key be picked again; the resulting
            // SelectionChanged returns at the index check.
            cbKeys.SelectedIndex = -1;
        }
    }
}
