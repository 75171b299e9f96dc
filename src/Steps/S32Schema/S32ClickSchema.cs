/*
 * A workflow step holding a connection, database, schema, table prefix, loader thread count,
 * storage connection and a list of FireProfile settings. initStepDetail reads these from the
 * step's XML detail node, and updateStepDetail writes them back under the same element names.
 * showInterface opens S32ClickSchemaWindow and copies its values back only when OK was pressed.
 * checkMiddle requires at least one profile, and the four input/output overrides return false.
 */
using System.Collections.Generic;
using System;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MaestroService;
using BRALEVAN.GeneralWindow;
using System.Windows;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.S32Schema;

public class S32ClickSchema : StepItem
{
    /// <summary>
    /// These defaults stay in force when the stored XML lacks the matching optional element.
    /// </summary>
    public bool isSymlinkView = false;
    public string[] connectionList = new String[0];
    public string connection = "";
    public string database = "";
    public string schema = "";
    public string prefix  = "";
    public List<FireProfile> profiles = new List<FireProfile>();
    public string loaderThreads="8";
    public string cliConnection = "";

    public S32ClickSchema(Canvas in_canvas, string step_type, int xLocation, int yLocation)
        : base(in_canvas, step_type, xLocation, yLocation)
    {
        
    }

    public S32ClickSchema(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
        : base(in_canvas, ref doc, stepNode)
    {
    }

    /// <summary>
    /// A missing connection, database, schema or prefix element makes the indexer return null and
    /// the call throw. The three elements after them are optional and keep their defaults.
    /// </summary>
    public override bool initStepDetail(XmlNode stepDetailNode)
    {
        connection = stepDetailNode["connection"].InnerText;
        database = stepDetailNode["database"].InnerText;
        schema = stepDetailNode["schema"].InnerText;
        prefix = stepDetailNode["prefix"].InnerText;
        try
        {
            this.isSymlinkView = GlobalVariables.isTrue(stepDetailNode["isSymlinkView"].InnerText);
        }
        catch
        {

        }
        try
        {
            this.loaderThreads = stepDetailNode["loaderThreads"].InnerText;
        }
        catch
        {
        }
        try
        {
            this.cliConnection = stepDetailNode["cliConnection"].InnerText;
        }
        catch
        {
        }
        // The whole loop is inside one try, so a profile missing profileName or profileData ends
        // it and only the profiles read before it are kept.
        XmlNodeList nodeList = stepDetailNode.SelectNodes("profile");
        try
        {
            foreach (XmlNode node in nodeList)
            {
                profiles.Add(new FireProfile(node["profileName"].InnerText, new AgentArg(node["profileData"].InnerText)));
            }
        }
        catch
        {
        }
        return true;
    }

    public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
    {
        stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = this.connection;
        stepDetailNode.AppendChild(doc.CreateElement("database")).InnerText = this.database;
        stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = this.schema;
        stepDetailNode.AppendChild(doc.CreateElement("prefix")).InnerText = this.prefix;
        // bool.ToString writes "True" or "False", which initStepDetail reads back through
        // GlobalVariables.isTrue.
        stepDetailNode.AppendChild(doc.CreateElement("isSymlinkView")).InnerText = this.isSymlinkView.ToString();
        stepDetailNode.AppendChild(doc.CreateElement("loaderThreads")).InnerText = this.loaderThreads;
        stepDetailNode.AppendChild(doc.CreateElement("cliConnection")).InnerText = this.cliConnection;
        foreach (FireProfile profile in this.profiles)
        {
            XmlNode profileNode = doc.CreateElement("profile");
            profileNode.AppendChild(doc.CreateElement("profileName")).InnerText = profile.tbProfileName.Text;
            // Settings are stored as the AgentArg data string, which initStepDetail passes to the
            // AgentArg constructor to rebuild them.
            profileNode.AppendChild(doc.CreateElement("profileData")).InnerText = profile.getAgentArg().getArgData();
            stepDetailNode.AppendChild(profileNode);
        }
    }

    public override void showInterface(object sender, EventArgs e)
    {
        try
        {
            // Only JDBC connections using the ClickHouse driver jar are offered. With none, the
            // dialog is not opened.
            connectionList = GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_jar='MPP_Driver_Clickhouse_JDBC.jar' order by 1");
            if (connectionList.Length == 0)
            {
                MessageBox.Show("Cannot find any connections using driver file MPP_Driver_Clickhouse_JDBC.jar, please create a connection first", "Error");
                return;
            }
            S32ClickSchemaWindow win = new S32ClickSchemaWindow(this);
            win.Owner = this.getOwner();
            // The dialog hides itself on OK or Cancel instead of closing, so its controls can
            // still be read here before Close.
            win.ShowDialog();
            if (win.okPressed)
            {
                this.connection = GlobalVariables.getSelectedComboValue(win.cbConnection);
                this.database = win.tbCatalog.Text.Trim();
                this.schema = win.tbSchema.Text.Trim();
                this.prefix = win.tbPrefix.Text.Trim();
                // Profiles are replaced with clones of the dialog's list, so the step and the
                // closing window do not share profile controls.
                this.profiles.Clear();
                foreach (FireProfile profile in win.listLoadProfiles.Items)
                {
                    this.profiles.Add(profile.clone());
                }
                this.isSymlinkView = win.checkSymlinkView.IsChecked.GetValueOrDefault();
                this.cliConnection = GlobalVariables.getSelectedComboValue(win.cbCliConnection);
                this.loaderThreads = GlobalVariables.getSelectedComboValue(win.cbThreads);
            }
            win.Close();
        }
        catch
        {
        }
    }

    public override void setImage()
    {
        applyStepIcon(this.stepType);
    }

    public override bool checkMiddle()
    {
        // Only checks that a profile exists; per-profile validation happens in the dialog.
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

    public override string getFeatureType()
    {
        // This value does not contain "schema2s3", the text S32ClickSchemaWindow looks for in
        // source steps.
        return "s32schema";
    }
}
