/*
 * Edits a named script variable: the constructor loads the name and value script from a saved
 * argument string, and getArgData saves them back unchanged.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using System.Windows.Controls;


namespace BRALEVAN.UserControls;
public partial class SmartScriptVariable : UserControl
{
    AgentArg arg;
    public SmartScriptVariable(string arg_data)
    {

        InitializeComponent();
        arg = new AgentArg(arg_data);

        tbVariableName.Text = arg.getArgValue("variableName");
        tbVariableValueScript.Text = arg.getArgValue("variableValueScript");

        // The tab header shows the variable name and is kept in step by
        // TbVariableName_TextChanged.
        tabHeader.Header = tbVariableName.Text;
    }

    public string getArgData()
    {
        AgentArg argL = new AgentArg();

        argL.addArg("variableName", tbVariableName.Text);
        argL.addArg("variableValueScript", tbVariableValueScript.Text);

        return argL.getArgData();
    }
    private void TbVariableName_TextChanged(object sender, TextChangedEventArgs e)
    {
        tabHeader.Header = tbVariableName.Text;
    }

}
