/*
 * Keeps the settings of a step that works with a Synapse connection, in the same shape as
 * S32FireSchema: connection, database, schema, prefix, symlink-view flag and FireProfile list,
 * plus a loader thread count and a CLI connection. initStepDetail and updateStepDetail store these
 * under the same XML element names as S32FireSchema, plus loaderThreads and cliConnection, which
 * are optional when reading. showInterface works through SynapseProfileLoaderWindow, which adds
 * combo boxes for the CLI connection and the thread count. checkMiddle rejects the step while it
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
    public class SynapseProfileLoader : StepItem
    {
        /// <summary>
        /// The new modifier hides the base member of this name, so code that reads isSymlinkView
        /// through a StepItem reference sees the base member instead.
        /// </summary>
        public new bool isSymlinkView;
        public string[] connectionList = [];
        public string connection = "";
        public string database = "";
        public string schema = "";
        public string prefix = "";
        public List<FireProfile> profiles = [];
        /// <summary>
        /// Kept as text exactly as written to and read from the XML; "8" remains when a saved step
        /// has no loaderThreads element.
        /// </summary>
        public string loaderThreads = "8";
        /// <summary>
        /// Stays empty when a saved step has no cliConnection element.
        /// </summary>
        public string cliConnection = "";

        public SynapseProfileLoader(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas,
            step_type, xLocation, yLocation)
        {
        }

        public SynapseProfileLoader(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc,
            stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // These four elements are required: a missing one makes the indexer return null and
            // reading InnerText throws.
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

            // Optional: when the element is absent the exception is swallowed and the default
            // thread count is kept.
            try
            {
                loaderThreads = stepDetailNode["loaderThreads"].InnerText;
            }
            catch
            {
            }

            try{
                cliConnection = stepDetailNode["cliConnection"].InnerText;
            }catch{}

            XmlNodeList nodes = stepDetailNode.SelectNodes("profile");
            try
            {
                // One bad profile node stops the loop, so profiles before it are kept and later
                // ones are dropped.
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
            stepDetailNode.AppendChild(doc.CreateElement("isSymlinkView")).InnerText = isSymlinkView.ToString();
            // Both extra values are always written, so a step saved here loads again with the same
            // thread count and CLI connection.
            stepDetailNode.AppendChild(doc.CreateElement("loaderThreads")).InnerText = loaderThreads;
            stepDetailNode.AppendChild(doc.CreateElement("cliConnection")).InnerText = cliConnection;
            foreach (FireProfile prof in profiles)
            {
                XmlNode _prof = doc.CreateElement("profile");
                _prof.AppendChild(doc.CreateElement("profileName")).InnerText = prof.tbProfileName.Text;
                _prof.AppendChild(doc.CreateElement("profileData")).InnerText = prof.getAgentArg().getArgData();
                stepDetailNode.AppendChild(_prof);
            }
        }

        /// <summary>
        /// Lists only connections that use the named driver jar. Fields change only on OK.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            try
            {
                // Only connections that use the Synapse driver jar are offered.
                connectionList =
                    getQueryValueTupleList(
                        "select connection_name from t_jdbc where jdbc_driver_jar='MPP_Driver_Synapse_JDBC.jar' order by 1");

                if (connectionList.Length == 0)
                {
                    MessageBox.Show("Cannot find any connections using driver file MPP_Driver_Synapse_JDBC.jar, " +
                                    "please create a connection first", "Error");
                    return;
                }

                SynapseProfileLoaderWindow window = new SynapseProfileLoaderWindow(this);
                window.Owner = getOwner();
                window.ShowDialog();
                if (window.okPressed)
                {
                    // The window has only been hidden, so its controls still hold the user's
                    // entries here.
                    connection = getSelectedComboValue(window.cbConnection);
                    database = window.tbCatalog.Text.Trim();
                    schema = window.tbSchema.Text.Trim();
                    prefix = window.tbPrefix.Text.Trim();

                    profiles.Clear();
                    foreach (FireProfile prof in window.listLoadProfiles.Items)
                    {
                        // Each profile is stored as prof.clone() rather than as the window's list
                        // box item.
                        profiles.Add(prof.clone());
                    }

                    isSymlinkView = window.checkSymlinkView.IsChecked == true;
                    cliConnection = getSelectedComboValue(window.cbCliConnection);
                    // The thread count is taken as the selected combo text and stored as a string.
                    loaderThreads = getSelectedComboValue(window.cbThreads);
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
            // Only the profile count is checked; loaderThreads and cliConnection are not checked
            // here.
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
            // Returns the same feature type as S32FireSchema.
            return "s32schema";
        }
    }
}
