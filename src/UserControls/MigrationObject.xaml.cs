/*
 * Holds one item chosen for migration, with its type, name and content stored as given; only the
 * name is displayed.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for MigrationObject.xaml
    /// </summary>
    public partial class MigrationObject : UserControl
    {
        /// <summary>
        /// Defaults to "JOB" but is replaced in the constructor by the type passed in.
        /// </summary>
        public string objectType = "JOB";
        public string objectName = "";
        public string objectContent = "";
        public MigrationObject(string object_type,string object_name,string object_content)
        {
            InitializeComponent();
            this.objectType = object_type;
            this.objectName = object_name;
            this.objectContent = object_content;
            this.tbItemName.Text = this.objectName;
        }
    }
}
