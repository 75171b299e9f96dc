/*
 * Holds the settings of an export step that pairs an S3 upload and cleanup with a database load:
 * connection, catalog, schema, table, create-table SQL, truncate and copy commands. The values
 * live in public string fields. initStepDetail fills them from child elements of the step detail
 * XML node, and updateStepDetail writes them back, one element per field, each named after its
 * field.
 */
using System;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    public class ExportS3 : BRALEVAN.UserControls.StepItem
    {
        /// <summary>
        /// All fields default to empty strings, which is what gets written for any value never
        /// loaded.
        /// </summary>
        public string s3Connection = "";
        public string s3UploadCommand = "";
        public string s3CleanupCommand = "";
        
        public string dbConnection = "";
        public string dbCatalog = "";
        public string dbSchema = "";
        public string dbTable = "";
        public string dbCreateTableSQL = "";
        public string dbTruncateCommand = "";
        public string dbCopyCommand = "";

        public ExportS3(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public ExportS3(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }
        /// <summary>
        /// Reads the fields in declaration order inside one try, and the first missing element
        /// throws and stops reading. For example, a node lacking s3CleanupCommand leaves the two S3
        /// values loaded and every db field empty. Returns true in every case.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                s3Connection = stepDetailNode["s3Connection"].InnerText;
                s3UploadCommand = stepDetailNode["s3UploadCommand"].InnerText;
                s3CleanupCommand = stepDetailNode["s3CleanupCommand"].InnerText;
                
                dbConnection = stepDetailNode["dbConnection"].InnerText;
                dbCatalog = stepDetailNode["dbCatalog"].InnerText;
                dbSchema = stepDetailNode["dbSchema"].InnerText;
                dbTable = stepDetailNode["dbTable"].InnerText;
                dbCreateTableSQL = stepDetailNode["dbCreateTableSQL"].InnerText;
                dbTruncateCommand = stepDetailNode["dbTruncateCommand"].InnerText;
                dbCopyCommand = stepDetailNode["dbCopyCommand"].InnerText;
            }
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// Appends all ten elements, each named after its field, so a later initStepDetail on the
        /// same node finds every one.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                (stepDetailNode.AppendChild(doc.CreateElement("s3Connection")) as XmlElement).InnerText = s3Connection;
                (stepDetailNode.AppendChild(doc.CreateElement("s3UploadCommand")) as XmlElement).InnerText = s3UploadCommand;
                (stepDetailNode.AppendChild(doc.CreateElement("s3CleanupCommand")) as XmlElement).InnerText = s3CleanupCommand;
                
                (stepDetailNode.AppendChild(doc.CreateElement("dbConnection")) as XmlElement).InnerText = dbConnection;
                (stepDetailNode.AppendChild(doc.CreateElement("dbCatalog")) as XmlElement).InnerText = dbCatalog;
                (stepDetailNode.AppendChild(doc.CreateElement("dbSchema")) as XmlElement).InnerText = dbSchema;
                (stepDetailNode.AppendChild(doc.CreateElement("dbTable")) as XmlElement).InnerText = dbTable;
                (stepDetailNode.AppendChild(doc.CreateElement("dbCreateTableSQL")) as XmlElement).InnerText = dbCreateTableSQL;
                (stepDetailNode.AppendChild(doc.CreateElement("dbTruncateCommand")) as XmlElement).InnerText = dbTruncateCommand;
                (stepDetailNode.AppendChild(doc.CreateElement("dbCopyCommand")) as XmlElement).InnerText = dbCopyCommand;
            }
            catch
            {
            }
        }
        public override void showInterface(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Uses the same export icon as ExportDataFrame.
        /// </summary>
        public override void setImage()
        {
            applyStepIcon("export");
        }
        /// <summary>
        /// No settings are checked before the step counts as valid.
        /// </summary>
        public override bool checkMiddle()
        {
            return true;
        }
        public override bool isOutputStep()
        {
            return false;
        }

        /// <summary>
        /// Declares a single upstream input and no output role.
        /// </summary>
        public override bool isInputStep1()
        {
            return true;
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
