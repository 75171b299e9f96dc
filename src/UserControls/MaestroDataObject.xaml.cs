/*
 * One storage entry described by an agent. The constructor parses the serialized argument through
 * AgentArg, copies its fields into public fields, shows the display name with the path as tooltip,
 * and sets the type icon. refreshDetail writes every field into a given list box as "KEY = value"
 * lines, plus derived local and GMT dates and a readable size. isLeaf decides whether an entry has
 * nothing beneath it to expand, and isValidObject checks its type against
 * GlobalVariables.validFSItemTypes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for MaestroDataObject.xaml
    /// </summary>
    public partial class MaestroDataObject : UserControl
    {
        /// <summary>
        /// The "File" default is replaced in the constructor by the TYPE from the argument.
        /// </summary>
        public string TYPE = "File";
        public string DISPLAY_NAME;
        public string NAME;
        public string PATH;
        public string PARENT_PATH;
        public long SIZE;
        /// <summary>
        /// Milliseconds since 1970-01-01, which refreshDetail turns into a date.
        /// </summary>
        public long LAST_MODIFIED_DATE;
        public bool isLeafObject;
        public MaestroDataObject(string arg_data)
        {
            InitializeComponent();
            MetaData.AgentArg ag = new MetaData.AgentArg(arg_data);
            this.tbName.Text = ag.getString("DISPLAY_NAME");
            this.DISPLAY_NAME = ag.getString("DISPLAY_NAME");
            this.TYPE = ag.getString("TYPE");
            this.NAME = ag.getString("NAME");
            this.PATH = ag.getString("PATH");
            this.PARENT_PATH = ag.getString("PARENT_PATH");
            // long.Parse throws when SIZE or LAST_MODIFIED_DATE is not a whole number, so the
            // control is not created.
            this.SIZE = long.Parse(ag.getString("SIZE"));
            this.LAST_MODIFIED_DATE = long.Parse(ag.getString("LAST_MODIFIED_DATE"));
            this.ToolTip = this.PATH;
            this.setImage();

        }
        public void refreshDetail(ListBox listBox)
        {
            // Cleared first so the list box shows only this entry.
            listBox.Items.Clear();
            listBox.Items.Add("DISPLAY_NAME = "+this.DISPLAY_NAME);
            listBox.Items.Add("TYPE = "+this.TYPE);
            listBox.Items.Add("NAME = " + this.NAME);
            listBox.Items.Add("PATH = " + this.PATH);
            listBox.Items.Add("PARENT_PATH = " + this.PARENT_PATH);
            listBox.Items.Add("SIZE_BYTES = " + this.SIZE.ToString());
            listBox.Items.Add("LAST_MODIFIED_DATE = " + this.LAST_MODIFIED_DATE.ToString());
            try
            {
                // Example: 86400000 ms is one day, giving 1970-01-02 00:00. The DateTime has an
                // unspecified kind, so ToLocalTime treats it as UTC, and the GMT line prints it
                // unchanged.
                TimeSpan ts = TimeSpan.FromMilliseconds(this.LAST_MODIFIED_DATE);
                DateTime dt = new DateTime(1970, 1, 1) + ts;
                listBox.Items.Add("LAST_MODIFIED_DATE_LOCAL = " + dt.ToLocalTime().ToString());
                listBox.Items.Add("LAST_MODIFIED_DATE_GMT = " + dt.ToString());
                listBox.Items.Add("SIZE_DISPLAY = " + GlobalVariables.GetBytesReadable(this.SIZE));
            }
            catch { }
        }
        private void setImage()
        {
            GlobalVariables.applyStepIconHybrid(this.imgType, this.imgTypeVector, this.TYPE);
            // An empty type shows "<empty>" with no image and marks the entry as a leaf.
            if (GlobalVariables.isNullOrEmpty(this.TYPE))
            {
                this.imgType.Source = null;
                this.tbName.Text = "<empty>";
                this.isLeafObject = true;
            }
        }
        public bool isLeaf(string connection_type)
        {
            // For any connection type containing "aws s3", every entry is treated as a leaf,
            // whatever its type.
            if (connection_type.ToLower().Contains("aws s3")) { return true; }
            if (this.isLeafObject) { return true; }
            // Types are matched case-insensitively by substring, so "Table" and "TEXTFILE" are
            // leaves while a type such as "Folder" falls through to isLeafObject.
            if (this.TYPE.ToLower().Contains("file")) { return true; }
            if (this.TYPE.ToLower().Contains("table")) { return true; }
            if (this.TYPE.ToLower().Contains("unknown")) { return true; }
            if (this.TYPE.ToLower().Contains("null")) { return true; }
            if (this.TYPE.Length == 0) { return true; }
            return this.isLeafObject;
        }
        public bool isValidObject()
        {
            // A null type is invalid and never reaches the list lookup.
            if (this.TYPE == null) { return false; }
            if (GlobalVariables.listContains(GlobalVariables.validFSItemTypes, this.TYPE)) { return true; }
            return false;
        }
    }
}
