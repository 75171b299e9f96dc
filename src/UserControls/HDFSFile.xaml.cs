/*
 * Holds one HDFS listing entry as strings and shows it as a named icon. The constructor stores
 * every field, displays the last path segment, and picks a folder or file icon through
 * isDirectory.
 */
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for HDFSFile.xaml
    /// </summary>
    public partial class HDFSFile : UserControl
    {
        public string path = "";
        public string is_directory = "False";
        public string last_modified = "unknown";
        public string size = "";
        public string owner = "unknown";
        public string permission = "unknown";
        public HDFSFile(string in_path, string in_is_directory, string in_last_modified, string in_size,string in_owner, string in_permission)
        {
            InitializeComponent();
            path = in_path;
            is_directory = in_is_directory;
            last_modified = in_last_modified;
            size = in_size;
            owner = in_owner;
            permission = in_permission;
            // The name is the text after the last '/': "/user/data/a.csv" gives "a.csv", and a
            // path ending in '/' gives an empty name.
            string[] splitPath = in_path.Split('/');
            tbName.Text = splitPath[(splitPath.Length - 1)];
            GlobalVariables.applyStepIconHybrid(imgIcon, imgIconVector, isDirectory() ? "folder" : "file");
        } 
        public bool isDirectory()
        {
            // Directory status is carried as text and counts only when it matches "True".
            return GlobalVariables.match(is_directory, "True");
        }
    }
}
