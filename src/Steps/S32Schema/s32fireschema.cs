/*
 * Keeps the settings of a step that works with a Firebolt connection: connection, database,
 * schema, name prefix, a symlink-view flag and a list of FireProfile entries. initStepDetail reads
 * these from the step's XML detail node, and updateStepDetail writes them back under the same
 * element names, so a saved step loads again unchanged. showInterface fills connectionList, opens
 * S32FireSchemaWindow, which reads the current fields in its constructor, and copies the window's
 * controls back into the fields once the dialog returns. checkMiddle rejects the step while it
 * holds no profile.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using static BRALEVAN.GlobalVariables;

namespace BRALEVAN.Steps.S32Schema
{
    public class S32FireSchema : StepItem
    {
        /// <summary>
        /// The new modifier hides a base member of the same name, so code that reads isSymlinkView
        /// through a StepItem reference sees the base member, not this one.
        /// </summary>
        public new bool isSymlinkView;
        /// <summary>
        /// Must be filled before S32FireSchemaWindow is built, because the window's constructor
        /// copies it into its connection combo box.
        /// </summary>
        public string[] connectionList = [];
        public string connection = "";
        public string database = "";
        public string schema = "";
        public string prefix = "";
        public List<FireProfile> profiles = [];


        #region step method

        public S32FireSchema(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type,
            xLocation, yLocation)
        {
        }

        public S32FireSchema(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // These four elements are required: the indexer returns null for a missing child, so
            // reading InnerText throws; isSymlinkView below is optional and stays false when
            // absent.
            connection = stepDetailNode["connection"].InnerText;
            database = stepDetailNode["database"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            prefix = stepDetailNode["prefix"].InnerText;
            try
            {
                isSymlinkView = isTrue(stepDetailNode["isSymlinkView"].InnerText);
            }
            catch
            {
            }

            XmlNodeList nodes = stepDetailNode.SelectNodes("profile");
            try
            {
                // One bad profile node throws out of the loop, so profiles read before it are kept
                // and the rest are dropped; the list is appended to, not cleared first.
                foreach (XmlNode prof in nodes)
                {
                    profiles.Add(new FireProfile(prof["profileName"].InnerText,
                        new AgentArg(prof["profileData"].InnerText)));
                }
            }
            catch
            {
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("database")).InnerText = database;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = schema;
            stepDetailNode.AppendChild(doc.CreateElement("prefix")).InnerText = prefix;
            // bool.ToString writes "True" or "False", which initStepDetail hands back to isTrue
            // when loading.
            stepDetailNode.AppendChild(doc.CreateElement("isSymlinkView")).InnerText = isSymlinkView.ToString();
            foreach (FireProfile prof in profiles)
            {
                XmlNode _prof = doc.CreateElement("profile");
                // The name comes from the profile's tbProfileName box and the data from its
                // AgentArg, the same profileName/profileData pair that initStepDetail reads.
                _prof.AppendChild(doc.CreateElement("profileName")).InnerText = prof.tbProfileName.Text;
                _prof.AppendChild(doc.CreateElement("profileData")).InnerText = prof.getAgentArg().getArgData();
                stepDetailNode.AppendChild(_prof);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            try
            {
                // Only connections whose JDBC driver jar is the Firebolt jar are offered; with
                // none, the method returns before the dialog opens and every field keeps its
                // value.
                connectionList =
                    getQueryValueTupleList(
                        "select connection_name from t_jdbc where jdbc_driver_jar='MPP_Driver_Firebolt_JDBC.jar' order by 1");

                if (connectionList.Length == 0)
                {
                    MessageBox.Show("Cannot find any connections using driver file MPP_Driver_Firebolt_JDBC.jar, " +
                                    "please create a connection first", "Error");
                    return;
                }

                S32FireSchemaWindow window = new S32FireSchemaWindow(this);
                window.Owner = getOwner();
                window.ShowDialog();
                if (window.okPressed)
                {
                    // The window only hides on OK or Cancel, so its controls can still be read
                    // here; Close at the end then disposes of it.
                    connection = getSelectedComboValue(window.cbConnection);
                    database = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    prefix = window.tbPrefix.Text.Trim();

                    profiles.Clear();
                    foreach (FireProfile prof in window.listLoadProfiles.Items)
                    {
                        // Each profile is stored as prof.clone() rather than as the list box item
                        // itself.
                        profiles.Add(prof.clone());
                    }

                    isSymlinkView = window.checkSymlinkView.IsChecked == true;
                }

                window.Close();
            }
            catch
            {
            }
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }

        public override bool checkMiddle()
        {
            // Only the profile count is checked here; connection, database and schema are checked
            // by the window before OK is accepted.
            if (profiles.Count == 0)
            {
                error("Missing profiles list");
                return false;
            }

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

        public override String getFeatureType()
        {
            // SynapseProfileLoader returns the same feature type.
            return "s32schema";
        }

        #endregion

    }
}
