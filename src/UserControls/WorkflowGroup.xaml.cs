/*
 * Builds a collapsible group whose list is filled with twenty numbered placeholder entries; a
 * mouse-up on the group name toggles between a fixed collapsed height and automatic height, with
 * isActive tracking which one is shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Logica di interazione per WorkflowGroup.xaml
    /// </summary>
    public partial class WorkflowGroup : UserControl
    {
        bool isActive = false;

        public WorkflowGroup()
        {
            InitializeComponent();
            shrink();

            for(int i=0; i<20; i++)
            {
                listWorkflows.Items.Add("Workflow item number: " + i.ToString());
            }
        }

        int minheight = 32;
        public void shrink()
        {
            conductorGroup.Height = minheight;
            isActive = false;
        }

        public void expand()
        { 
            // NaN is WPF's Auto height, so the group grows to fit all of its content.
            conductorGroup.Height = double.NaN;
            isActive = true;
        }

        private void GroupName_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if(isActive)
            {
                shrink();
            }
            else
            {
                expand();
            }
        }
    }
}
