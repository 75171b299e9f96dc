/*
 * Defines a step with no upstream input that holds a list of Schema2S3Profile entries, one per
 * database object to extract through a JDBC connection. showInterface opens JdbcSchema2PRQWindow.
 * On OK it replaces the profiles with clones of the window's list, stores the chosen connection
 * and registers each profile under the schema2s3 feature type. Profiles and the connection
 * round-trip through profile child elements of the step detail XML.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    public class JdbcSchema2PRQ : StepItem
    {
        public AgentArg agentArg;
        public List<Schema2S3Profile> profiles = new List<Schema2S3Profile>();
        /// <summary>
        /// Offered as the choices in the window's connection combo box; starts empty.
        /// </summary>
        public String[] connectionList = new string[] { };
        public String connection = "";
        public String database = "";

        public JdbcSchema2PRQ(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public JdbcSchema2PRQ(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Unlike the export steps, this has no try, so a missing connection, database or profile
        /// child element throws to the caller. Each profile element becomes one entry appended to
        /// profiles, which is not cleared first.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            connection = stepDetailNode["connection"].InnerText;
            database = stepDetailNode["database"].InnerText;
            foreach (XmlNode xx in stepDetailNode.SelectNodes("profile"))
            {
                Schema2S3Profile profile = new Schema2S3Profile(xx["profileName"].InnerText,
                    xx["objectPath"].InnerText,
                    xx["watermark"].InnerText,
                    xx["keys"].InnerText);
                profiles.Add(profile);
            }
            return true;
        }

        /// <summary>
        /// Writes each profile from the text its controls currently show, using the element names
        /// initStepDetail reads.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            (stepDetailNode.AppendChild(doc.CreateElement("connection")) as XmlElement).InnerText = connection;
            (stepDetailNode.AppendChild(doc.CreateElement("database")) as XmlElement).InnerText = database;
            foreach (Schema2S3Profile ii in profiles)
            {
                XmlNode xx = doc.CreateElement("profile");
                (xx.AppendChild(doc.CreateElement("profileName")) as XmlElement).InnerText = ii.tbProfileName.Text;
                (xx.AppendChild(doc.CreateElement("objectPath")) as XmlElement).InnerText = ii.tbObjectPath.Text;
                (xx.AppendChild(doc.CreateElement("watermark")) as XmlElement).InnerText = ii.cbWatermark.Text;
                (xx.AppendChild(doc.CreateElement("keys")) as XmlElement).InnerText = ii.tbKeys.Text; 
                stepDetailNode.AppendChild(xx);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            try
            {
                JdbcSchema2PRQWindow w = new JdbcSchema2PRQWindow(this);
                w.Owner = getOwner();
                w.ShowDialog();
                if (w.okPressed)
                {
                    profiles.Clear();
                    foreach (Schema2S3Profile ii in w.listProfiles.Items)
                    {
                        profiles.Add(ii.clone());
                    }
                    connection = w.cbConnection.Text.Trim();
                    // Registers from the window's items rather than the clones. It passes
                    // originalColumns, the comma list filled by the window's metadata load, with
                    // single quotes removed.
                    foreach (Schema2S3Profile ii in w.listProfiles.Items)
                    {
                        GlobalVariables.registerPipeSchema2s3(ii.tbProfileName.Text,
                            "schema2s3",
                            "JdbcSchema2PRQ",
                            connection,
                            ii.tbObjectPath.Text,
                            ii.cbWatermark.Text,
                            ii.tbKeys.Text,
                            ii.originalColumns.Replace("'", ""));
                    }
                }
                w.Close();
            }
            catch (Exception)
            {
                // The cursor is reset on both the exception path and the normal path.
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();

        }
        public override void setImage()
        {
            applyStepIcon(stepType);
        }
        /// <summary>
        /// A step without profiles fails validation and reports the reason through error.
        /// </summary>
        public override bool checkMiddle()
        {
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

        /// <summary>
        /// Matches the feature type passed to registerPipeSchema2s3 in showInterface.
        /// </summary>
        public override string getFeatureType()
        {
            return "schema2s3";
        }
    }
}
