/*
 * Holds the settings of a script step: which provider feeds it (an SQL script, a shell script or a
 * source step), the provider's connection and script text, lists of variable and action
 * definitions, and the exit state and message. initStepDetail loads these from the step's XML
 * detail node, and updateStepDetail writes them back under matching names. showInterface opens
 * SmartScriptWindow and copies its controls into the fields only when OK was pressed. Each
 * variable and action is kept as one string built by the window's row objects.
 * alterTargetPlatformID lets a caller swap the connection id, but only when the SQL provider is
 * selected.
 */
using BRALEVAN.UserControls;
using System.Xml;
using System.Windows.Controls;
using System;
using BRALEVAN.MetaData;
using System.Collections.Generic;
using System.Windows;
using BRALEVAN.MaestroService;
using System.ServiceModel;

namespace BRALEVAN.Steps.Common
{
    public class SmartScript : StepItem
    {

        /// <summary>
        /// New steps start with the shell provider selected.
        /// </summary>
        public bool isProviderSQL = false;
        public bool isProviderStep = false;
        public bool isProviderShell = true;
        public string providerConnection = "";
        public string providerScript = "";
        public List<string> variables = new List<string>();
        public List<string> actions = new List<string>();
        /// <summary>
        /// These defaults stay when a stored detail node has no exit elements. The window offers
        /// only SKIPPED and FAILED as exit states.
        /// </summary>
        public string exitState = "SKIPPED";
        public string exitMessage = "Input array list is empty";

        public SmartScript(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public SmartScript(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            isProviderSQL = GlobalVariables.isTrue(stepDetailNode["isProviderSQL"].InnerText);
            isProviderShell = GlobalVariables.isTrue(stepDetailNode["isProviderShell"].InnerText);
            isProviderStep = GlobalVariables.isTrue(stepDetailNode["isProviderStep"].InnerText);
            providerConnection = stepDetailNode["providerConnection"].InnerText;
            providerScript = stepDetailNode["providerScript"].InnerText;
            // SelectNodes picks every direct child named variables, and each one wraps a single
            // variable element. Items are appended in document order to whatever the list already
            // holds.
            foreach (XmlNode node in stepDetailNode.SelectNodes("variables"))
            {
                variables.Add(node["variable"].InnerText);
            }
            foreach (XmlNode node in stepDetailNode.SelectNodes("actions"))
            {
                string newAction = node["action"].InnerText;
                actions.Add(newAction);
            }
            // A missing exitState or exitMessage makes the indexer return null and InnerText
            // throw, and the empty catch then keeps the defaults. Because exitState is read first,
            // a node with exitState but no exitMessage loads the state and keeps the default
            // message.
            try
            {
                exitState = stepDetailNode["exitState"].InnerText;
                exitMessage = stepDetailNode["exitMessage"].InnerText;
            }
            catch { }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("isProviderSQL")).InnerText = (this.isProviderSQL).ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isProviderShell")).InnerText = (this.isProviderShell).ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isProviderStep")).InnerText = (this.isProviderStep).ToString();
            stepDetailNode.AppendChild(doc.CreateElement("providerConnection")).InnerText = this.providerConnection;
            stepDetailNode.AppendChild(doc.CreateElement("providerScript")).InnerText = this.providerScript;
            stepDetailNode.AppendChild(doc.CreateElement("exitState")).InnerText = this.exitState;
            stepDetailNode.AppendChild(doc.CreateElement("exitMessage")).InnerText = this.exitMessage;
            // Each item gets its own variables wrapper holding one variable element, which is the
            // layout initStepDetail reads. The list order therefore survives a save and reload.
            foreach (string var in variables)
            {
                var variableNode = doc.CreateElement("variables");
                variableNode.AppendChild(doc.CreateElement("variable")).InnerText = var;
                stepDetailNode.AppendChild(variableNode);
            }
            foreach (string action in actions)
            {
                var actionNode = doc.CreateElement("actions");
                actionNode.AppendChild(doc.CreateElement("action")).InnerText = action;
                stepDetailNode.AppendChild(actionNode);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {

            SmartScriptWindow stage2window = new SmartScriptWindow(this);
            stage2window.Owner = this.getOwner();
            stage2window.ShowDialog();

            if (stage2window.okPressed)
            {
                this.isProviderSQL = stage2window.rbSqlScript.IsChecked.GetValueOrDefault();
                this.isProviderShell = stage2window.rbShellScript.IsChecked.GetValueOrDefault();
                this.isProviderStep = stage2window.rbSourceStep.IsChecked.GetValueOrDefault();
                // With no connection selected, the previous providerConnection is kept rather than
                // cleared.
                if (stage2window.cbConnection.SelectedIndex >= 0)
                    {
                        this.providerConnection = stage2window.cbConnection.SelectedValue.ToString();
                    }
                this.providerScript = stage2window.tbScript.Text.Trim();
                // Both lists are rebuilt from the window's rows in display order, so removals made
                // in the dialog replace the stored items.
                this.variables.Clear();
                foreach (SmartScriptVariable item in stage2window.listVariables.Items)
                {
                    this.variables.Add(item.getArgData());
                }
                this.actions.Clear();
                foreach (SmartScriptAction item in stage2window.listActions.Items)
                {
                    this.actions.Add(item.getArgData());
                }
                // The exit-state box holds plain strings, so SelectedValue is the chosen string
                // itself.
                this.exitState = stage2window.cbExitState.SelectedValue.ToString();
                this.exitMessage = stage2window.tbExitMessage.Text;
            }
            stage2window.Close();

        }


        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }


        public override bool checkMiddle()
        {
            return true;
        }

        public override bool checkRight()
        {
            return true;
        }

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

        /// <summary>
        /// The connection id is replaced only when it matches old_id by GlobalVariables.match and
        /// the SQL provider is selected. A shell connection with the same id is left alone. Returns
        /// true only when a replacement happened.
        /// </summary>
        public override bool alterTargetPlatformID(string old_id, string platform_id)
        {
            if (GlobalVariables.match(old_id, this.providerConnection) && (this.isProviderSQL))
            {
                this.providerConnection = platform_id;
                return true;
            }
            return false;
        }

    }
}
