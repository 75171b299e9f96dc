/*
 * Defines a canvas step whose settings are a connection id, a query, match values, a maximum wait
 * and a check interval in minutes, and a flag for success on timeout. All settings are strings
 * except the flag. initStepDetail and updateStepDetail read and write them under the same element
 * names, showInterface edits them through JdbcWatchWindow, and checkMiddle refuses the step while
 * any string is empty. alterTargetPlatformID lets callers repoint the connection when a platform
 * id changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlTypes;
using System.Web;
using System.Media;
using BRALEVAN.UserControls;
using BRALEVAN.Steps.Common;
using System.Xml;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Common
{
    public class JDBCWatch : BRALEVAN.UserControls.StepItem
    {
        public string connectionId = "";
        public string matchValues = "";
        public string jdbcQuery = "";
        public string maxWaitMinutes = "";
        public string checkIntervalMinutes = "";
        public bool successOnTimeout = false;

        public JDBCWatch(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JDBCWatch(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Every child element must be present: the XmlNode indexer returns null for a missing
            // one, and reading InnerText on null throws.
            connectionId = stepDetailNode["connectionId"].InnerText;
            matchValues = stepDetailNode["matchValues"].InnerText;
            jdbcQuery = stepDetailNode["jdbcQuery"].InnerText;
            maxWaitMinutes = stepDetailNode["maxWaitMinutes"].InnerText;
            checkIntervalMinutes = stepDetailNode["checkIntervalMinutes"].InnerText;
            successOnTimeout = GlobalVariables.isTrue(stepDetailNode["successOnTimeout"].InnerText);
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connectionId")).InnerText = connectionId;
            stepDetailNode.AppendChild(doc.CreateElement("matchValues")).InnerText = matchValues;
            stepDetailNode.AppendChild(doc.CreateElement("jdbcQuery")).InnerText = jdbcQuery;
            stepDetailNode.AppendChild(doc.CreateElement("maxWaitMinutes")).InnerText = maxWaitMinutes;
            stepDetailNode.AppendChild(doc.CreateElement("checkIntervalMinutes")).InnerText = checkIntervalMinutes;
            // The flag is written with bool.ToString(), so as "True" or "False"; initStepDetail
            // reads it back through GlobalVariables.isTrue.
            stepDetailNode.AppendChild(doc.CreateElement("successOnTimeout")).InnerText = successOnTimeout.ToString();
        }

        public override void showInterface(object sender, EventArgs e)
        {
            JdbcWatchWindow window = new JdbcWatchWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // The dialog's OK and Cancel handlers hide it rather than close it, so its controls
            // can still be read here. Nothing is copied back unless OK passed the dialog's
            // check().
            if (window.okPressed)
            {
                connectionId = GlobalVariables.getSelectedComboConnectionId(window.cbConnection);
                matchValues = window.tbMatch.Text.Trim();
                jdbcQuery = window.tbQuery.Text.Trim();
                // The dialog's check() requires a selection in both minute combos before OK is
                // accepted, so SelectedValue is set on this path.
                maxWaitMinutes = window.cbTimeout.SelectedValue.ToString();
                checkIntervalMinutes = window.cbInterval.SelectedValue.ToString();
                successOnTimeout = window.checkTimeoutSuccess.IsChecked.GetValueOrDefault();
            }
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }

        public override bool checkLeft()
        {
            return true;
        }

        public override bool checkMiddle()
        {
            // Each of the five string settings must be non-empty; the flag needs no check. For
            // example, a step with a connection and a query but no match values fails with
            // "Missing information".
            if (connectionId.Length == 0 || matchValues.Length == 0 || maxWaitMinutes.Length == 0 || checkIntervalMinutes.Length == 0 || jdbcQuery.Length == 0)
            {
                error("Missing information");
                return false;
            }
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

        public override bool alterTargetPlatformID(string old_id, string platform_id)
        {
            // Returns true only when the stored connection id matched and was replaced, so the
            // caller can tell whether this step changed.
            if (GlobalVariables.match(old_id, connectionId))
            {
                connectionId = platform_id;
                return true;
            }
            return false;
        }

    }
}
