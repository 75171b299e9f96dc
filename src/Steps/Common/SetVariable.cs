/*
 * Workflow step that assigns a value to a variable from one of three sources, chosen through
 * flags. The source is a fixed value (typed, or picked from a list), the result of an SQL query on
 * a connection, or the output of a shell script on an SSH connection. Every field is saved to and
 * loaded from a same-named XML element whatever mode is active, with booleans stored as True or
 * False text. showInterface copies the dialog's input into the fields of the chosen mode only and
 * renames the step after the variable. checkMiddle validates the fields of that same mode.
 */
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Common
{
    public class SetVariable : BRALEVAN.UserControls.StepItem
    {
        /// <summary>
        /// The mode flags are tested in the order isFixed, isSQL, isShell, both in showInterface
        /// and in checkMiddle, so when several are true the first one wins. A new step starts in
        /// fixed mode.
        /// </summary>
        public bool isSQL = false;
        public bool isShell = false;
        public string variableName = "";
        /// <summary>
        /// Records where the fixed value came from: true for text typed into tbFixedValue, false
        /// for an entry picked in cbFixedValue.
        /// </summary>
        public bool isStatic = true;
        public bool isFixed = true;
        public string staticValue = "HELLO";
        public string sqlConnection = "";
        public string sqlQuery = "SELECT 'HELLO'";


        /// <summary>
        /// Used only in shell mode. SQL and shell fields keep their defaults or earlier values
        /// while another mode is active, and they are still serialized.
        /// </summary>
        public string sshConnectionName = "";
        public string sshScript = "/bin/echo HELLO";
        public SetVariable(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }
        public SetVariable(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Every listed element must be present. A missing one makes the XmlNode indexer return
            // null, and InnerText would then throw.
            variableName = stepDetailNode["variableName"].InnerText;
            isStatic = GlobalVariables.isTrue(stepDetailNode["isStatic"].InnerText);
            isFixed = GlobalVariables.isTrue(stepDetailNode["isFixed"].InnerText);
            isSQL = GlobalVariables.isTrue(stepDetailNode["isSQL"].InnerText);
            isShell = GlobalVariables.isTrue(stepDetailNode["isShell"].InnerText);
            staticValue = stepDetailNode["staticValue"].InnerText;
            sqlConnection = stepDetailNode["sqlConnection"].InnerText;
            sqlQuery = stepDetailNode["sqlQuery"].InnerText;

            sshConnectionName = stepDetailNode["sshConnectionName"].InnerText;
            sshScript = stepDetailNode["sshScript"].InnerText;
            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {

            XmlNode tmpNode = doc.CreateElement("variableName");
            tmpNode.InnerText = variableName;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("isStatic");
            // bool.ToString writes True or False, and initStepDetail reads that text back with
            // GlobalVariables.isTrue.
            tmpNode.InnerText = isStatic.ToString();
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("isFixed");
            tmpNode.InnerText = isFixed.ToString();
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("isSQL");
            tmpNode.InnerText = isSQL.ToString();
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("isShell");
            tmpNode.InnerText = isShell.ToString();
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("staticValue");
            tmpNode.InnerText = staticValue;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("sqlConnection");
            tmpNode.InnerText = sqlConnection;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("sqlQuery");
            tmpNode.InnerText = sqlQuery;
            _ = stepDetailNode.AppendChild(tmpNode);

            tmpNode = doc.CreateElement("sshConnectionName");
            tmpNode.InnerText = sshConnectionName;
            _ = stepDetailNode.AppendChild(tmpNode);
            tmpNode = doc.CreateElement("sshScript");
            tmpNode.InnerText = sshScript;
            _ = stepDetailNode.AppendChild(tmpNode);
        }

        public override void showInterface(object sender, System.EventArgs e)
        {
            SetVariableWindow w = new SetVariableWindow(this);
            w.Owner = getOwner();
            _ = w.ShowDialog();
            if (w.okPressed)
            {
                // The three mode flags come straight from the radio buttons. Only the fields of
                // the selected mode are overwritten below; the others keep their previous values.
                variableName = w.cbVariableName.SelectedValue.ToString();
                isFixed = w.rbFixed.IsChecked ?? false;
                isSQL = w.rbSql.IsChecked ?? false;
                isShell = w.rbShell.IsChecked ?? false;
                if (isFixed)
                {
                    // A list choice takes precedence over typed text. With cbFixedValue selected,
                    // isStatic becomes false and the chosen entry is stored. Otherwise isStatic is
                    // true and the text of tbFixedValue is stored untrimmed.
                    if (w.cbFixedValue.SelectedIndex >= 0)
                    {
                        isStatic = false;
                        staticValue = w.cbFixedValue.SelectedValue.ToString();
                    }
                    else
                    {
                        isStatic = true;
                        staticValue = w.tbFixedValue.Text;
                    }
                }
                else if (isSQL)
                {
                    // Stores what GlobalVariables.getSelectedComboConnectionId returns for the
                    // chosen entry, not the displayed text.
                    sqlConnection = GlobalVariables.getSelectedComboConnectionId(w.cbConnection);
                    sqlQuery = w.tbQuery.Text.Trim();
                }
                else if (isShell)
                {
                    sshConnectionName = w.tbConnection.Text;
                    sshScript = w.tbShellScript.Text;
                }
                // The step name is derived from the variable, so choosing the variable TOTAL names
                // the step SETTOTAL. This runs on every OK, whatever the mode.
                setStepName("SET" + variableName);
            }
            w.Close();
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }
        /// <summary>
        /// checkLeft and checkRight never fail for this step; all validation is in checkMiddle.
        /// </summary>
        public override bool checkLeft()
        {
            return true;
        }
        public override bool checkMiddle()
        {
            // The variable name is required in every mode. If no mode flag is set, this is the
            // only check.
            if (variableName.Trim().Length == 0)
            {
                error("Please select variable to set");
                return false;
            }
            if (isFixed)
            {
                if (staticValue.Trim().Length == 0)
                {
                    error("Static value or another variable name missing");
                    return false;
                }
            }
            else if (isSQL)
            {
                // The connection is only checked for emptiness, without trimming, while the query
                // must contain non-blank text.
                if (sqlConnection.Length == 0 || sqlQuery.Trim().Length == 0)
                {
                    error("Connection and SQL query are required");
                    return false;
                }
            }
            else if (isShell)
            {
                if (sshConnectionName.Trim().Length == 0 || sshScript.Trim().Length == 0)
                {
                    error("Host, User, Password and Shell Script values are required");
                    return false;
                }
            }
            return true;
        }
        public override bool checkRight()
        {
            return true;
        }
        /// <summary>
        /// The step reports itself to the base class as neither an output step nor any kind of
        /// input step.
        /// </summary>
        public override bool isOutputStep()
        {
            return false;

        }
        public override bool isInputStep1()
        {
            return false;

        }
        public override bool isInputStep2()
        {
            return false;

        }
        public override bool isInputStepX()
        {
            return false;
        }

    }

}
