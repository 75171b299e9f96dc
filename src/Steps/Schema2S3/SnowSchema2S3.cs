/*
 * Defines a pipeline step that exports each listed table or view from a JDBC connection into an S3
 * stage as Parquet files. The step's state (connection, database, copy command template, encoded
 * flag and profile list) is read from the job XML by initStepDetail and written back by
 * updateStepDetail. showInterface checks the S3 connection and the JDBC connections that qualify,
 * then opens SnowSchema2S3Window on copies of the profiles. Only when OK is pressed does it store
 * the edits, resolve the database from the connection string, create the stage and register every
 * profile as a pipe.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Schema2S3
{
    public class SnowSchema2S3 : StepItem
    {
        /// <summary>
        /// Built in showInterface from the connection_parameters of the S3 connection; its
        /// bucket.name, access.key and secret.key values fill createStageCommand.
        /// </summary>
        public AgentArg agentArg;
        public bool isEncoded = false;
        /// <summary>
        /// Template for the stage that copyCommand writes into. $BUCKET_NAME, $ACCESS_KEY and
        /// $SECRET_KEY are replaced in this field by showInterface, while $DATABASE is replaced
        /// only in a copy inside assertStage.
        /// </summary>
        public string createStageCommand = "CREATE OR REPLACE STAGE $DATABASE.PUBLIC.CORELLI_S3_STAGE\r\n"
                                         + "URL = 's3://$BUCKET_NAME/'\r\n"
                                         + "CREDENTIALS=(AWS_KEY_ID='$ACCESS_KEY' AWS_SECRET_KEY='$SECRET_KEY');";
        
        /// <summary>
        /// Only $DATABASE is substituted in this class, when the dialog is confirmed; the other $
        /// placeholders are stored unchanged. Output is partitioned by the current date and the
        /// batch run number.
        /// </summary>
        public string copyCommand = "COPY INTO @$DATABASE.PUBLIC.CORELLI_S3_STAGE/$BRALEVAN_PIPE_NAME/$PROFILE_NAME/\r\n"
                                  + "FROM (\r\n"
                                  + "--[SELECT SQL BEGIN]\r\n"
                                  + "SELECT\r\n"
                                  + "$BASE_COLUMNS_LIST\r\n"
                                  + ",CURRENT_DATE AS ELTM_XID_DT\r\n"
                                  + ",TO_VARCHAR(CURRENT_TIMESTAMP,'YYYY-MM-DD HH24:MI:SS')::TIMESTAMPNTZ AS ELTM_XID_TS\r\n"
                                  + ",$BATCH_RUN_NUMBER::BIGINT AS ELTM_XID\r\n"
                                  + ",$JOB_ID::BIGINT AS ELTM_JOB_ID\r\n"
                                  + "FROM $OBJECT_PATH\r\n"
                                  + "$FILTER_CONDITION\r\n"
                                  + "--[SELECT SQL END]\r\n"
                                  + ")\r\n"
                                  + "PARTITION BY ('XID_DATE=' || to_varchar(current_date,'YYYY-MM-DD') || '/XID_SEQ_TS='||$BATCH_RUN_NUMBER)\r\n"
                                  + "FILE_FORMAT = (TYPE = PARQUET)\r\n"
                                  + "OVERWRITE = FALSE\r\n"
                                  + "SINGLE = FALSE\r\n"
                                  + "HEADER = TRUE\r\n";
        /// <summary>
        /// The committed profiles; the dialog works on clones, and this list is replaced only after
        /// OK.
        /// </summary>
        public List<Schema2S3Profile> profiles = new List<Schema2S3Profile>();
        /// <summary>
        /// Filled by showInterface before the dialog opens, because the window's constructor reads
        /// it to populate its connection combo box.
        /// </summary>
        public string[] connectionList = new string[0];
        public string connection = "";
        public string database = "";
        /// <summary>
        /// Used for a new step placed on the canvas at the given coordinates; the other constructor
        /// rebuilds a step from a saved step node.
        /// </summary>
        public SnowSchema2S3(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
            
        }

        public SnowSchema2S3(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
            
        }

        /// <summary>
        /// Reads the elements written by updateStepDetail. A missing connection, database or
        /// copyCommand element throws, because the XmlNode indexer returns null. A missing
        /// isEncoded element is caught and leaves isEncoded false, so older step XML still loads.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            this.connection = stepDetailNode["connection"].InnerText;
            this.database = stepDetailNode["database"].InnerText;
            this.copyCommand = stepDetailNode["copyCommand"].InnerText;
            try
            {
                this.isEncoded = GlobalVariables.isTrue(stepDetailNode["isEncoded"].InnerText);   
            }
            catch(Exception){}
            // Each profile node must have all four child elements, or the same null access throws.
            foreach (XmlNode listNode in stepDetailNode.SelectNodes("profile"))
            {
                Schema2S3Profile profile = new Schema2S3Profile(listNode["profileName"].InnerText, listNode["objectPath"].InnerText, listNode["watermark"].InnerText, listNode["keys"].InnerText);
                profiles.Add(profile);
            }
            return true;
        }

        /// <summary>
        /// Element names match those read by initStepDetail. Profile values are taken from each
        /// profile's controls, not from the strings it was built with, so edits made in the dialog
        /// are saved.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = this.connection;
            stepDetailNode.AppendChild(doc.CreateElement("database")).InnerText = this.database;
            stepDetailNode.AppendChild(doc.CreateElement("copyCommand")).InnerText = this.copyCommand;
            stepDetailNode.AppendChild(doc.CreateElement("isEncoded")).InnerText = isEncoded.ToString();
            foreach (Schema2S3Profile profile in profiles)
            {                
                XmlNode profileNode = doc.CreateElement("profile");
                profileNode.AppendChild(doc.CreateElement("profileName")).InnerText = profile.tbProfileName.Text;
                profileNode.AppendChild(doc.CreateElement("objectPath")).InnerText = profile.tbObjectPath.Text;
                profileNode.AppendChild(doc.CreateElement("watermark")).InnerText = profile.cbWatermark.Text;
                profileNode.AppendChild(doc.CreateElement("keys")).InnerText = profile.tbKeys.Text;                
                stepDetailNode.AppendChild(profileNode);    
            }
        }

        /// <summary>
        /// The S3 connection name defaults to S3_CONNECTION. It is overridden by the
        /// $OBJECT_STORAGE config argument, or by $CORELLI_CONNECTION if that one is empty.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            try
            {
                string S3_CONNECTION = "S3_CONNECTION";
                string CONFIG_S3_CONN = this.getJobWindow().configArg.getArgValue("$OBJECT_STORAGE");
                if (GlobalVariables.isNullOrEmpty(CONFIG_S3_CONN)) CONFIG_S3_CONN = this.getJobWindow().configArg.getArgValue("$CORELLI_CONNECTION");
                if (!GlobalVariables.isNullOrEmpty(CONFIG_S3_CONN)) S3_CONNECTION = CONFIG_S3_CONN;
                // Single quotes in the name are doubled so it fits inside the SQL string literal.
                // The step cannot be edited unless an AWS S3 connection with this exact name
                // exists.
                if (GlobalVariables.isNullOrEmpty(GlobalVariables.getQueryValueTupleAbc("select connection_name from public.t_connection_general where connection_type_name='AWS S3' and connection_name='"+S3_CONNECTION.Replace("'", "''")+"'")))
                {
                    MessageBox.Show("Please create Cloud AWS S3 connection with name "+S3_CONNECTION, "Error");
                    return;
                }
                // This list is checked for emptiness before the window opens, so the window can
                // select index 0 when no connection is stored.
                this.connectionList = GlobalVariables.getQueryValueTupleList("select connection_name from t_jdbc where jdbc_driver_jar='MPP_Driver_SnowFlake_JDBC.jar' order by 1");
                if (this.connectionList.Length == 0)
                {
                    MessageBox.Show("Cannot find any connections using driver file MPP_Driver_SnowFlake_JDBC.jar, please create a connection first", "Error");
                    return;
                }                
                this.agentArg = new AgentArg(GlobalVariables.getQueryValueTupleAbc("select connection_parameters from public.t_connection_general where connection_type_name='AWS S3' and connection_name='"+S3_CONNECTION.Replace("'", "''")+"'"));
                this.createStageCommand = this.createStageCommand.Replace("$BUCKET_NAME",this.agentArg.getArgValue("bucket.name")).Replace("$ACCESS_KEY",this.agentArg.getArgValue("access.key")).Replace("$SECRET_KEY",this.agentArg.getArgValue("secret.key"));
                SnowSchema2S3Window SnowSchema2S3Window = new SnowSchema2S3Window(this);
                SnowSchema2S3Window.Owner = this.getOwner();                
                SnowSchema2S3Window.ShowDialog();
                // Cancel leaves profiles, connection and command untouched; the window is only
                // hidden by its buttons and is closed here.
                if (SnowSchema2S3Window.okPressed == true)
                {
                    profiles.Clear();
                    foreach (Schema2S3Profile profile in SnowSchema2S3Window.listProfiles.Items)
                    {
                        // Clones are stored so the step's profiles do not share controls with the
                        // dialog's list items.
                        profiles.Add(profile.clone());
                    }                    
                    this.connection = SnowSchema2S3Window.cbConnection.Text.Trim();
                    this.copyCommand = SnowSchema2S3Window.tbCopyCommand.Text.Trim();
                    // This must follow the connection assignment, since getDefaultDatabase reads
                    // this.connection. Both commands then get the same database; assertStage fills
                    // it into the stage command, whose field keeps the $DATABASE placeholder.
                    this.database = this.getDefaultDatabase();                    
                    this.copyCommand = copyCommand.Replace("$DATABASE", this.database);
                    isEncoded = SnowSchema2S3Window.checkEncoded.IsChecked == true;
                    assertStage();
                    foreach (Schema2S3Profile profile in SnowSchema2S3Window.listProfiles.Items)
                    {
                        // Each profile is registered with feature type schema2s3, the same value
                        // getFeatureType returns. Single quotes are removed from its column list.
                        GlobalVariables.registerPipeSchema2s3(profile.tbProfileName.Text,"schema2s3", "snowschema2s3", this.connection, profile.tbObjectPath.Text, profile.cbWatermark.Text, profile.tbKeys.Text, profile.originalColumns.Replace("'",""));                        
                    }
                }
                SnowSchema2S3Window.Close();
            }
            catch (Exception)
            {
                // Any exception stops the edit quietly, and the cursor is reset so a busy cursor
                // set by assertStage does not stay.
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        /// <summary>
        /// Runs the CREATE OR REPLACE STAGE command on the step's connection with the resolved
        /// database. If it fails, it shows the exact SQL so the user can create the stage by hand;
        /// the step is kept either way.
        /// </summary>
        private void assertStage()
        {
            GlobalVariables.CURSOR_BUSY();
            if(!GlobalVariables.executeJdbcQuery(this.connection,this.database,this.createStageCommand.Replace("$DATABASE", this.database)))
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroDialog MaestroDialog = new MaestroDialog("----------FILE STAGE ERROR\n\n--PLEASE RUN BELOW QUERY TO CREATE FILE STAGE\n\n" + this.createStageCommand.Replace("$DATABASE", this.database)){Owner = this.getJobWindow()};
                MaestroDialog.ShowDialog();
                MaestroDialog.Close();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }

        public string getDefaultDatabase()
        {
            try
            {
                string[] list = GlobalVariables.getQueryValueTupleAbc("select connection_string from t_jdbc where connection_name='" + this.connection.Replace("'", "''") + "'").Split('&');
                foreach(string element in list)
                {
                    // This is a substring test, so a key such as "mydb=" also matches.
                    if(element.ToLower().Contains("db="))
                    {
                        return element.Split('=')[1];
                    }
                }
            }
            catch{}
            return "";
        }

        public override void setImage()
        {
            this.applyStepIcon(stepType);
        }

        /// <summary>
        /// A step with no profiles fails validation, and error reports the reason.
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

        /// <summary>
        /// Together with the input checks below, this marks the step as neither an output nor any
        /// kind of input.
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

        public override string getFeatureType()
        {
            return "schema2s3";
        }
    }
}
