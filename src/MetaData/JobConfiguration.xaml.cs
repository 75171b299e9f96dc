/*
 * A WPF user control that shows one configuration name and value in two text boxes. clone builds a
 * new control from the boxes' current text, which includes any edits.
 */
using System.Windows.Controls;

namespace BRALEVAN.MetaData
{
    /// <summary>
    /// Interaction logic for JobConfiguration.xaml
    /// </summary>
    public partial class JobConfiguration : UserControl
    {
        public JobConfiguration(string configName, string configValue)
        {
            InitializeComponent();
            this.tbConfigName.Text = configName;
            this.tbConfigValue.Text = configValue;
        }
        public JobConfiguration clone()
        {
            return new JobConfiguration(tbConfigName.Text, tbConfigValue.Text);
        }
    }
}
