/*
 * Wraps one connection, shown in the UI by its name, and keeps the name and id so that lookups can
 * match the control by either value. The name goes into the text block once, at construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for OnstageControl.xaml
    /// </summary>
    public partial class OnstageControl : UserControl
    {
        public string connectionID = "";
        public string connectionName = "";
        /// <summary>
        /// Both values are stored before the name is copied into tbConnectionName, so the displayed
        /// text and connectionName start out equal.
        /// </summary>
        public OnstageControl(string connection_name, string connection_id)
        {
            InitializeComponent();
            connectionID = connection_id;
            connectionName = connection_name;
            tbConnectionName.Text = connectionName;
        }

        /// <summary>
        /// A copy is built through the constructor, so it gets a new visual tree holding the same
        /// name and id.
        /// </summary>
        public OnstageControl clone()
        {
            return new OnstageControl(connectionName, connectionID);
        }

        public Boolean isConnectionId(string connection_id)
        {
            return GlobalVariables.match(connection_id, connectionID);
        }

        public Boolean isConnectionName(string connection_name)
        {
            return GlobalVariables.match(connection_name, connectionName);
        }

        /// <summary>
        /// Tests the name first and then the id, so an input equal to either of them returns true.
        /// </summary>
        public Boolean isConnectionNameOrId(string input)
        {
            if (GlobalVariables.match(input, connectionName))
            {
                return true;
            }
            if (GlobalVariables.match(input, connectionID))
            {
                return true;
            }
            return false;
        }
    }
}
