using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// One job variable row of CreateJob: the name (e.g. $STRLEN) and its value.
    /// </summary>
    public partial class JobVariableItem : UserControl
    {
        public JobVariableItem(string variable_name, string variable_value)
        {
            InitializeComponent();
            tbVariableName.Text = variable_name;
            tbVariableValue.Text = variable_value;
        }
    }
}
