/*
 * Holds the settings for a pipeline step that reads rows from a source table: connection, catalog,
 * schema, table, threading, partitioning, delimiter, date formats and fetch size, all stored as
 * strings. initStepDetail reads them from a step-detail XML node, and updateStepDetail writes them
 * back as child elements with the same names, so the two methods must change together when a field
 * is added. showInterface opens a modal dialog and, on OK, copies its values into the fields,
 * replaces the output columns with one placeholder column and renames the step after the table.
 * getSmartColumns asks the metadata service for the table's columns and turns each returned line
 * into a SmartColumn.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Controls;
using System.Xml;
namespace BRALEVAN.Steps.Pipeline
{
	/// <summary>
	/// Reports itself as neither an input nor an output step, and its feature type is "psource".
	/// </summary>
	public class DataSource : StepItem
	{
        /// <summary>
        /// Empty until a connection is picked in the dialog; getSmartColumns sends it as
        /// connection_id.
        /// </summary>
        public string sourceConnection = "";
        public string sourceCatalog = "DEFAULT";
        public string sourceSchema = "DEFAULT";
        public string sourceTable = "";
        /// <summary>
        /// showInterface always sets this to "manual", so any other value can only come from loaded
        /// XML.
        /// </summary>
        public string partitionType = "manual";
        /// <summary>
        /// Numeric settings are kept as text and saved without parsing; nothing in this class
        /// checks that they hold numbers.
        /// </summary>
        public string sourceThreads = "1";
        public string sourceDelimiter = "|";
        public string rowsPerPartition = "100000";
        public string rowsPerLog = "10000";
        public string partitionColumns = "";
        public string keyColumns = "";
        public string watermarkExpression = "";
        public string sourceSQL = "";
        /// <summary>
        /// One entry per sourcePartition element. initStepDetail appends to this list without
        /// clearing it, while showInterface clears it before refilling it.
        /// </summary>
        public List<string> sourcePartition = new List<string>();
        /// <summary>
        /// The Ref fields, isSourceSame and isRunProfilerOnly are only read from XML and written
        /// back; the dialog code here never sets them.
        /// </summary>
        public string sourceConnectionRef = "";
        public string sourceCatalogRef = "DEFAULT";
        public string sourceSchemaRef = "";
        public string sourceTableRef = "";
        public string isSourceSame = "";
        public string isRunProfilerOnly = "";
        /// <summary>
        /// Holds "True" or "False" as produced by bool.ToString in showInterface.
        /// </summary>
        public string sanityType = "True";
        /// <summary>
        /// sizeMB starts at 1024 and maxTupleLength at 512, but pressing OK in the dialog sets both
        /// to "1024".
        /// </summary>
        public string sizeMB = "1024";
        public string maxTupleLength = "512";
        public string padZero = "False";
        public string dateFormat = "yyyy-MM-dd";
        public string timestampFormat = "yyyy-MM-dd HH:mm:ss.SSS";
        public string fetchSize = "100";

        /// <summary>
        /// Builds a new step at a canvas position; every setting keeps the default shown above.
        /// </summary>
        public DataSource(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{

		}

		/// <summary>
		/// Builds a step from a saved node; the settings hold their defaults until initStepDetail
		/// fills them.
		/// </summary>
		public DataSource(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
		{
		}

        /// <summary>
        /// The XmlNode indexer returns null for a missing child, so .InnerText throws if any of
        /// these elements is absent; all of them must be present. The method returns true whenever
        /// it finishes.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            this.sourceConnection = stepDetailNode["sourceConnection"].InnerText;
            this.sourceCatalog = stepDetailNode["sourceCatalog"].InnerText;
            this.sourceSchema = stepDetailNode["sourceSchema"].InnerText;
            this.sourceTable = stepDetailNode["sourceTable"].InnerText;
            this.partitionType = stepDetailNode["partitionType"].InnerText;
            this.sourceThreads = stepDetailNode["sourceThreads"].InnerText;
            this.sourceDelimiter = stepDetailNode["sourceDelimiter"].InnerText;
            this.rowsPerPartition = stepDetailNode["rowsPerPartition"].InnerText;
            this.rowsPerLog = stepDetailNode["rowsPerLog"].InnerText;
            this.partitionColumns = stepDetailNode["partitionColumns"].InnerText;
            this.keyColumns = stepDetailNode["keyColumns"].InnerText;
            this.watermarkExpression = stepDetailNode["watermarkExpression"].InnerText;
            this.sourceSQL = stepDetailNode["sourceSQL"].InnerText;
            this.sourceConnectionRef = stepDetailNode["sourceConnectionRef"].InnerText;
            this.sourceCatalogRef = stepDetailNode["sourceCatalogRef"].InnerText;
            this.sourceSchemaRef = stepDetailNode["sourceSchemaRef"].InnerText;
            this.sourceTableRef = stepDetailNode["sourceTableRef"].InnerText;
            this.isSourceSame = stepDetailNode["isSourceSame"].InnerText;
            this.isRunProfilerOnly = stepDetailNode["isRunProfilerOnly"].InnerText;
            this.sanityType = stepDetailNode["sanityType"].InnerText;


            this.sizeMB = stepDetailNode["sizeMB"].InnerText;
            this.maxTupleLength = stepDetailNode["maxTupleLength"].InnerText;
            this.padZero = stepDetailNode["padZero"].InnerText;

            this.dateFormat = stepDetailNode["dateFormat"].InnerText;
            this.timestampFormat = stepDetailNode["timestampFormat"].InnerText;
            this.fetchSize = stepDetailNode["fetchSize"].InnerText;

            // SelectNodes with a bare name matches only direct children, and each match must
            // contain a "partition" child. Calling this method twice on the same object adds the
            // partitions twice.
            XmlNodeList partList = stepDetailNode.SelectNodes("sourcePartition");
            foreach (XmlNode partListNode in partList)
            {
                this.sourcePartition.Add(partListNode["partition"].InnerText);
            }

            return true;
        }

        /// <summary>
        /// Appends one element per setting in a fixed order without removing existing children, so
        /// writing into a node that already has children leaves a second set beside the first.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode node;
            node = doc.CreateElement("sourceConnection");
            node.InnerText = this.sourceConnection;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceCatalog");
            node.InnerText = this.sourceCatalog;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceSchema");
            node.InnerText = this.sourceSchema;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceTable");
            node.InnerText = this.sourceTable;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("partitionType");
            node.InnerText = this.partitionType;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceThreads");
            node.InnerText = this.sourceThreads;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceDelimiter");
            node.InnerText = this.sourceDelimiter;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("rowsPerPartition");
            node.InnerText = this.rowsPerPartition;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("rowsPerLog");
            node.InnerText = this.rowsPerLog;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("partitionColumns");
            node.InnerText = this.partitionColumns;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("keyColumns");
            node.InnerText = this.keyColumns;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("watermarkExpression");
            node.InnerText = this.watermarkExpression;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceSQL");
            node.InnerText = this.sourceSQL;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceConnectionRef");
            node.InnerText = this.sourceConnectionRef;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceCatalogRef");
            node.InnerText = this.sourceCatalogRef;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceSchemaRef");
            node.InnerText = this.sourceSchemaRef;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sourceTableRef");
            node.InnerText = this.sourceTableRef;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("isSourceSame");
            node.InnerText = this.isSourceSame;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("isRunProfilerOnly");
            node.InnerText = this.isRunProfilerOnly;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sanityType");
            node.InnerText = this.sanityType;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("sizeMB");
            node.InnerText = this.sizeMB;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("maxTupleLength");
            node.InnerText = this.maxTupleLength;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("padZero");
            node.InnerText = this.padZero;
            stepDetailNode.AppendChild(node);

            node = doc.CreateElement("dateFormat");
            node.InnerText = this.dateFormat;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("timestampFormat");
            node.InnerText = this.timestampFormat;
            stepDetailNode.AppendChild(node);
            node = doc.CreateElement("fetchSize");
            node.InnerText = this.fetchSize;
            stepDetailNode.AppendChild(node);

            // Each partition is wrapped as sourcePartition containing partition, the shape
            // initStepDetail reads back; two partitions "p1" and "p2" give two sourcePartition
            // elements.
            foreach (string sourcePartitionStr in sourcePartition)
            {
                XmlNode sourcePartitionNode = doc.CreateElement("sourcePartition");
                node = doc.CreateElement("partition");
                node.InnerText = sourcePartitionStr;
                sourcePartitionNode.AppendChild(node);
                stepDetailNode.AppendChild(sourcePartitionNode);
            }
        }

        /// <summary>
        /// The fields change only when the dialog reports okPressed; cancelling leaves the step as
        /// it was. The window is closed on both paths.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            DataSourceWindow dsWindow = new DataSourceWindow(this);
            dsWindow.Owner = this.getOwner();
            dsWindow.ShowDialog();
            if (dsWindow.okPressed)
            {
                try
                {
                    // SelectedValue is null when no connection is chosen, so ToString throws and
                    // the catch reports it, leaving the later fields and the step name as they were.
                    this.sourceConnection = dsWindow.cbSourceConnection.SelectedValue.ToString().Trim();
                    // Text boxes are trimmed here, but the date format, timestamp format and fetch
                    // size below are stored exactly as typed.
                    this.sourceCatalog = dsWindow.tbSourceCatalog.Text.Trim();
                    this.sourceSchema = dsWindow.tbSourceSchema.Text.Trim();
                    this.sourceTable = dsWindow.tbSourceTable.Text.Trim();
                    this.partitionType = "manual";
                    this.sourceThreads = dsWindow.tbThreads.Text.Trim();
                    this.sourceDelimiter = dsWindow.tbDelimiter.Text.Trim();
                    this.rowsPerPartition = dsWindow.tbRowsPerPartition.Text.Trim();
                    this.rowsPerLog = dsWindow.tbRowsPerLog.Text.Trim();
                    this.partitionColumns = dsWindow.tbPartitionColumns.Text.Trim();
                    this.keyColumns = dsWindow.tbKeyColumns.Text.Trim();
                    this.watermarkExpression = dsWindow.tbWatermarkExpression.Text.Trim();
                    // IsChecked is a nullable bool; GetValueOrDefault turns an unset box into
                    // false, which is stored as "False".
                    this.sanityType = dsWindow.checkSanitize.IsChecked.GetValueOrDefault().ToString();
                    this.padZero = dsWindow.checkPadZero.IsChecked.GetValueOrDefault().ToString();
                    this.dateFormat = dsWindow.tbDateFormat.Text;
                    this.timestampFormat = dsWindow.tbTimestampFormat.Text;
                    this.fetchSize = dsWindow.tbFetchSize.Text;
                    // These two values are reset on every OK, overwriting whatever was loaded from
                    // XML.
                    this.sizeMB = "1024";
                    this.maxTupleLength = "1024";

                    // Clearing first keeps the list equal to the dialog's items. The foreach casts
                    // each item to string, so a non-string item throws and is caught below.
                    this.sourcePartition.Clear();
                    foreach (string partitionStr in dsWindow.listSourcePartitions.Items)
                    {
                        this.sourcePartition.Add(partitionStr);
                    }
                    // After OK the step always has exactly one output column, so checkMiddle no
                    // longer reports missing columns.
                    outputColumns.Clear();
                    outputColumns.Add(new ColumnMeta("InternalDataMapping", "InternalDataType"));
                    // A table named "ORDERS" gives the step name "SRC.ORDERS".
                    this.setStepName("SRC." + this.sourceTable);
                }
                catch (Exception ex)
                {
                    // Fields assigned before the exception keep their new values; the rest and the
                    // step name keep their old ones.
                    error("Failed to apply settings: " + ex.Message);
                }
            }
            dsWindow.Close();
        }

        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        /// <summary>
        /// Reports an error when there are no output columns but still returns true, so the caller
        /// is not told the check failed.
        /// </summary>
        public override bool checkMiddle()
        {
            if (this.outputColumns.Count == 0)
                error("Missing columns");
            return true;
        }

        /// <summary>
        /// All four role checks return false for this step type.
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
            return "psource";
        }

        /// <summary>
        /// Sends a GetOnstageColumns command with the connection and the table as objectPath, run
        /// against the job's platform connection for this step. Only the first string in the
        /// response data is used.
        /// </summary>
        public virtual List<SmartColumn> getSmartColumns()
        {
            List<SmartColumn> scList = new List<SmartColumn>();
            try
            {
                AgentArg agentArg = new AgentArg();
                agentArg.addArg("meta_type", "org.maestro.meta.service.commands.GetOnstageColumns");
                agentArg.addArg("connection_id", sourceConnection);
                agentArg.addArg("objectPath", sourceTable);

                MetaResponse retObj = GlobalVariables.runMetaCommand(getJobWindow(), agentArg, getJobWindow().getPlatformConnectionId(this));
                // Split keeps empty pieces: data "a\nb\n" yields three lines, the last empty, and
                // each one, the empty one included, becomes a SmartColumn.
                string[] lines = retObj.data[0].Split('\n');
                foreach (string line in lines)
                {
                    SmartColumn newSC = new SmartColumn("", "");

                    newSC.loadOnstageLine(line);
                    // The data type is set from the job type after the line is parsed, so the
                    // order of these two calls matters.
                    newSC.setOnstageDataType(getJobType());
                    scList.Add(newSC);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a response with no data, is shown in a message box, and
                // the columns built before the failure are still returned, possibly none.
                MaestroMessageBox.Show("Error", ex, null);
            }

            return scList;
        }
    }                     
}
