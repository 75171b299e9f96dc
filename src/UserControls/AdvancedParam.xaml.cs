using BRALEVAN.MetaData;
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Logica di interazione per AdvancedParam.xaml
    /// </summary>
    public partial class AdvancedParam : UserControl
    {
        public AdvancedParam(string param_line)
        {
            InitializeComponent();
            // Anything other than two or three parts leaves all fields empty, so a description
            // that contains a comma fills nothing.
            var tmpParam = param_line.Split(','); //param line --> $AM_Param1,value,description
            if (tmpParam.Length == 2)
            {
                tbName.Text = tmpParam[0];
                tbValue.Text = tmpParam[1];
                tbDescription.Text = "no description available";
            }
            if (tmpParam.Length == 3)
            {
                tbName.Text = tmpParam[0];
                tbValue.Text = tmpParam[1];
                tbDescription.Text = tmpParam[2];
            }
        }

        public AdvancedParam(string param_name, string param_value, string param_description)
        {
            InitializeComponent();
            tbName.Text = param_name;
            tbValue.Text = param_value;
            tbDescription.Text = param_description;
        }

        /// <summary>
        /// Looks the value up by the name currently shown. An empty or missing value keeps the
        /// existing one instead of blanking it.
        /// </summary>
        public void loadParam(AgentArg arg)
        {
            //search the param value into agent keys

            if (!GlobalVariables.isNullOrEmpty(arg.getArgValue(tbName.Text)))
            {
                tbValue.Text = arg.getArgValue(tbName.Text);
            }    
        }
    }
}
