using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;
namespace BRALEVAN.Steps.Pipeline
{
	/// <summary>
	/// Pipeline source step that reads a table over a JDBC connection in partitions; every setting
	/// but readUncommitted is held as a string so it round-trips through the step XML unchanged.
	/// </summary>
	public class JdbcSource : StepItem
	{
        public string sourceConnection = "";
        public string sourceCatalog = "DEFAULT";
        public string sourceSchema = "DEFAULT";
        public string sourceTable = "";
        public string partitionType = "manual";
        public string sourceThreads = "1";
        public string sourceDelimiter = "|";
        public string rowsPerPartition = "100000";
        public string rowsPerLog = "10000";
        public string partitionColumns = "";
        public string keyColumns = "";
        public string watermarkExpression = "";
        /// <summary>
        /// Template ending in $EXTRACT_CONDITION, which each partition condition replaces at run
        /// time.
        /// </summary>
        public string sourceSQL = "";
        public List<string> sourcePartition = new List<string>();
        public string sourceConnectionRef = "";
        public string sourceCatalogRef = "DEFAULT";
        public string sourceSchemaRef = "";
        public string sourceTableRef = "";
        public string isSourceSame = "";
        public string isRunProfilerOnly = "";
        public string sanityType = "True";
        public string sizeMB = "1024";
        public string maxTupleLength = "512";
        public string padZero = "False";
        public string dateFormat = "yyyy-MM-dd";
        public string timestampFormat = "yyyy-MM-dd HH:mm:ss.SSS";
        public string fetchSize = "100";
        public string encloser = "\"";
        /// <summary>
        /// Comma-separated names of the columns to encode, e.g. "A,B".
        /// </summary>
        public string encodeColumns = "";
        public bool readUncommitted = GlobalVariables.OnstageReadUncommitted;
        /// <summary>
        /// Not saved; set by a caller for one showInterface call to open the dialog on its
        /// partitions tab.
        /// </summary>
        public bool focusPartitionsTab = false;

        public JdbcSource(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{

		}

		/// <summary>
		/// Restores a saved step; the base constructor receives the XML node, and the settings are
		/// filled by initStepDetail.
		/// </summary>
		public JdbcSource(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
		{
		}

        /// <summary>
        /// Every child element read here must exist, because a missing one makes the indexer return
        /// null and InnerText throws; new settings therefore need matching writes in
        /// updateStepDetail.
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
            this.encloser = stepDetailNode["encloser"].InnerText;
            this.encodeColumns = stepDetailNode["encodeColumns"].InnerText;
            this.readUncommitted = GlobalVariables.isTrue(stepDetailNode["readUncommitted"].InnerText);

            // Partitions are saved as repeated sourcePartition elements, each wrapping one
            // partition element.
            XmlNodeList partList = stepDetailNode.SelectNodes("sourcePartition");
            foreach (XmlNode partListNode in partList)
            {
                this.sourcePartition.Add(partListNode["partition"].InnerText);
            }

            return true;
        }

        /// <summary>
        /// Appends one element per setting to stepDetailNode without removing existing children, so
        /// the caller must pass an empty node or duplicates appear.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnection")).InnerText = this.sourceConnection;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalog")).InnerText = this.sourceCatalog;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchema")).InnerText = this.sourceSchema;
            stepDetailNode.AppendChild(doc.CreateElement("sourceTable")).InnerText = this.sourceTable;
            stepDetailNode.AppendChild(doc.CreateElement("partitionType")).InnerText = this.partitionType;
            stepDetailNode.AppendChild(doc.CreateElement("sourceThreads")).InnerText = this.sourceThreads;
            stepDetailNode.AppendChild(doc.CreateElement("sourceDelimiter")).InnerText = this.sourceDelimiter;
            stepDetailNode.AppendChild(doc.CreateElement("rowsPerPartition")).InnerText = this.rowsPerPartition;
            stepDetailNode.AppendChild(doc.CreateElement("rowsPerLog")).InnerText = this.rowsPerLog;
            stepDetailNode.AppendChild(doc.CreateElement("partitionColumns")).InnerText = this.partitionColumns;
            stepDetailNode.AppendChild(doc.CreateElement("keyColumns")).InnerText = this.keyColumns;
            stepDetailNode.AppendChild(doc.CreateElement("watermarkExpression")).InnerText = this.watermarkExpression;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSQL")).InnerText = this.sourceSQL;
            stepDetailNode.AppendChild(doc.CreateElement("sourceConnectionRef")).InnerText = this.sourceConnectionRef;
            stepDetailNode.AppendChild(doc.CreateElement("sourceCatalogRef")).InnerText = this.sourceCatalogRef;
            stepDetailNode.AppendChild(doc.CreateElement("sourceSchemaRef")).InnerText = this.sourceSchemaRef;
            stepDetailNode.AppendChild(doc.CreateElement("sourceTableRef")).InnerText = this.sourceTableRef;
            stepDetailNode.AppendChild(doc.CreateElement("isSourceSame")).InnerText = this.isSourceSame;
            stepDetailNode.AppendChild(doc.CreateElement("isRunProfilerOnly")).InnerText = this.isRunProfilerOnly;
            stepDetailNode.AppendChild(doc.CreateElement("sanityType")).InnerText = this.sanityType;
            stepDetailNode.AppendChild(doc.CreateElement("sizeMB")).InnerText = this.sizeMB;
            stepDetailNode.AppendChild(doc.CreateElement("maxTupleLength")).InnerText = this.maxTupleLength;
            stepDetailNode.AppendChild(doc.CreateElement("padZero")).InnerText = this.padZero;
            stepDetailNode.AppendChild(doc.CreateElement("dateFormat")).InnerText = this.dateFormat;
            stepDetailNode.AppendChild(doc.CreateElement("timestampFormat")).InnerText = this.timestampFormat;
            stepDetailNode.AppendChild(doc.CreateElement("fetchSize")).InnerText = this.fetchSize;
            stepDetailNode.AppendChild(doc.CreateElement("encloser")).InnerText = this.encloser;
            stepDetailNode.AppendChild(doc.CreateElement("encodeColumns")).InnerText = this.encodeColumns;
            stepDetailNode.AppendChild(doc.CreateElement("readUncommitted")).InnerText = this.readUncommitted.ToString();

            // Each partition string gets its own sourcePartition wrapper, the shape initStepDetail
            // reads back.
            foreach (string sourcePartitionStr in sourcePartition)
            {
                XmlNode sourcePartitionNode = doc.CreateElement("sourcePartition");
                sourcePartitionNode.AppendChild(doc.CreateElement("partition")).InnerText = sourcePartitionStr;
                stepDetailNode.AppendChild(sourcePartitionNode);
            }
        }

        /// <summary>
        /// Opens the edit dialog modally and copies its values back only when OK was pressed;
        /// Cancel leaves the step unchanged. The dialog's check has already required a source
        /// connection and reference connection on OK.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            JdbcSourceWindow window = new JdbcSourceWindow(this);
            window.Owner = this.getOwner();
            window.openOnPartitionsTab = this.focusPartitionsTab;
            window.ShowDialog();
            if (window.okPressed)
            {
                try
                {
                    this.sourceConnection = window.cbSourceConnection.SelectedValue.ToString().Trim();
                    this.sourceCatalog = window.tbSourceCatalog.Text.Trim();
                    this.sourceSchema = window.tbSourceSchema.Text.Trim();
                    this.sourceTable = window.tbSourceTable.Text.Trim();
                    this.partitionType = (window.rbAutoPartition.IsChecked == true) ? "auto" : "manual";
                    this.sourceThreads = window.tbThreads.Text.Trim();
                    this.sourceDelimiter = window.tbDelimiter.Text.Trim();
                    this.rowsPerPartition = window.tbRowsPerPartition.Text.Trim();
                    this.rowsPerLog = window.tbRowsPerLog.Text.Trim();
                    this.partitionColumns = window.tbPartitionColumns.Text.Trim();
                    this.keyColumns = window.tbKeyColumns.Text.Trim();
                    this.watermarkExpression = window.tbWatermarkExpression.Text.Trim();
                    this.sourceSQL = window.tbSourceSQL.Text;
                    this.sourceConnectionRef = GlobalVariables.getSelectedComboValue(window.cbSourceConnectionRef);
                    this.sourceCatalogRef = window.tbSourceCatalogRef.Text.Trim();
                    this.sourceSchemaRef = window.tbSourceSchemaRef.Text.Trim();
                    this.sourceTableRef = window.tbSourceTableRef.Text.Trim();
                    this.isSourceSame = window.checkSourceRef.IsChecked.GetValueOrDefault().ToString();
                    this.isRunProfilerOnly = window.checkRunProfilerOnly.IsChecked.GetValueOrDefault().ToString();
                    this.sanityType = window.checkSanitize.IsChecked.GetValueOrDefault().ToString();
                    this.padZero = window.checkPadZero.IsChecked.GetValueOrDefault().ToString();
                    this.readUncommitted = window.checkReadUncommitted.IsChecked.GetValueOrDefault();
                    this.dateFormat = window.tbDateFormat.Text;
                    this.timestampFormat = window.tbTimestampFormat.Text;
                    this.fetchSize = window.tbFetchSize.Text;
                    this.encloser = window.tbEncloser.Text.Trim();
                    this.encodeColumns = window.encodeColumns;
                    // Size and tuple length are reset to fixed values on every OK, as in DataSource.
                    this.sizeMB = "1024";
                    this.maxTupleLength = "1024";

                    // The list is rebuilt from the dialog so partitions removed there are also
                    // dropped here.
                    this.sourcePartition.Clear();
                    foreach (string partitionStr in window.listSourcePartitions.Items)
                    {
                        this.sourcePartition.Add(partitionStr);
                    }
                    // Output columns are replaced by a single mapping column; the targets read the
                    // real columns through getSelectQuery.
                    outputColumns.Clear();
                    outputColumns.Add(new ColumnMeta("InternalDataMapping", "InternalDataType"));
                    // The step name follows the table, for example table ORDERS gives SRC.ORDERS.
                    this.setStepName("SRC." + this.sourceTable);
                }
                catch (Exception ex)
                {
                    error("Failed to apply settings: " + ex.Message);
                }
            }
            window.Close();
        }

        /// <summary>
        /// The source SQL up to $EXTRACT_CONDITION, followed by the connection's own condition that
        /// limits the rows to the given count. The targets use it to read the source columns.
        /// </summary>
        public string getSelectQuery(int limit)
        {
            GlobalVariables.DBTypes sourceDbType = GlobalVariables.getConnectionDialect(sourceConnection);
            string limitCondition = MaestroServerRPC.client.dGetLimitWhereCondition(
                MaestroServerRPC.TOKEN,
                MaestroServerRPC.MUSER,
                sourceConnection,
                sourceDbType.ToString(),
                limit);

            return sourceSQL.Split(new[] { "$EXTRACT_CONDITION" }, StringSplitOptions.None)[0] + " " + limitCondition;
        }

        public override void setImage()
        {
            this.applyStepIcon(this.stepType);
        }

        /// <summary>
        /// Reports an error when no output columns exist but still returns true, so the check does
        /// not block the caller by its return value.
        /// </summary>
        public override bool checkMiddle()
        {
            if (this.outputColumns.Count == 0)
                error("Missing columns");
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
            return "psource";
        }
	}
}
