/*
 * Extends DataSource with delta, bulk, partitioning and column-selection settings, all kept as
 * strings. initStepDetail reads them from the step's XML detail node after the base fields and
 * keeps the field defaults for absent elements; updateStepDetail writes them back under the same
 * element names. showInterface copies an SfSourceWindow's controls into these and the inherited
 * fields, setting several inherited partition settings to constants. getSmartColumns renames
 * IsDeleted and, when columns are selected, narrows the base list to them plus Id and the renamed
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Pipeline
{
    public class SfSource : DataSource
    {
        /// <summary>
        /// These defaults apply to new steps and to saved steps lacking the element; flags hold the
        /// text of bool.ToString, "True" or "False".
        /// </summary>
        public string schemaEvolve = "False";
        public string deltaMode = "False";
        public string deltaDays = "3";
        public string deltaColumn = "SystemModstamp";
        public string bulkMode = "False";
        public string bulkPageMaxRecords = "100000";
        public string autoPartition = "False";
        public string partitionGrain = "MONTH";
        public string partitionDateColumn = "CreatedDate";
        /// <summary>
        /// Empty means every column is kept by getSmartColumns.
        /// </summary>
        public List<string> selectedColumns = new List<string>();

        public SfSource(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation) { }

        public SfSource(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode) { }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            base.initStepDetail(stepDetailNode);
            if (stepDetailNode["schemaEvolve"] != null) schemaEvolve = stepDetailNode["schemaEvolve"].InnerText;
            if (stepDetailNode["deltaMode"] != null) deltaMode = stepDetailNode["deltaMode"].InnerText;
            if (stepDetailNode["deltaDays"] != null) deltaDays = stepDetailNode["deltaDays"].InnerText;
            if (stepDetailNode["deltaColumn"] != null) deltaColumn = stepDetailNode["deltaColumn"].InnerText;
            if (stepDetailNode["bulkMode"] != null) bulkMode = stepDetailNode["bulkMode"].InnerText;
            if (stepDetailNode["bulkPageMaxRecords"] != null) bulkPageMaxRecords = stepDetailNode["bulkPageMaxRecords"].InnerText;
            if (stepDetailNode["autoPartition"] != null) autoPartition = stepDetailNode["autoPartition"].InnerText;
            if (stepDetailNode["partitionGrain"] != null) partitionGrain = stepDetailNode["partitionGrain"].InnerText;
            if (stepDetailNode["partitionDateColumn"] != null) partitionDateColumn = stepDetailNode["partitionDateColumn"].InnerText;

            // Cleared before reading so a repeated load does not accumulate names; blank entries
            // are skipped and the rest are trimmed.
            selectedColumns.Clear();
            foreach (XmlNode node in stepDetailNode.SelectNodes("selectedColumn"))
            {
                if (!string.IsNullOrEmpty(node.InnerText.Trim()))
                    selectedColumns.Add(node.InnerText.Trim());
            }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            base.updateStepDetail(ref doc, ref stepDetailNode);
            // Written after the base fields, with one selectedColumn element per name, matching
            // what initStepDetail reads.
            stepDetailNode.AppendChild(doc.CreateElement("schemaEvolve")).InnerText = schemaEvolve;
            stepDetailNode.AppendChild(doc.CreateElement("deltaMode")).InnerText = deltaMode;
            stepDetailNode.AppendChild(doc.CreateElement("deltaDays")).InnerText = deltaDays;
            stepDetailNode.AppendChild(doc.CreateElement("deltaColumn")).InnerText = deltaColumn;
            stepDetailNode.AppendChild(doc.CreateElement("bulkMode")).InnerText = bulkMode;
            stepDetailNode.AppendChild(doc.CreateElement("bulkPageMaxRecords")).InnerText = bulkPageMaxRecords;
            stepDetailNode.AppendChild(doc.CreateElement("autoPartition")).InnerText = autoPartition;
            stepDetailNode.AppendChild(doc.CreateElement("partitionGrain")).InnerText = partitionGrain;
            stepDetailNode.AppendChild(doc.CreateElement("partitionDateColumn")).InnerText = partitionDateColumn;
            foreach (var col in selectedColumns)
            {
                stepDetailNode.AppendChild(doc.CreateElement("selectedColumn")).InnerText = col;
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            var w = new SfSourceWindow(this);
            w.Owner = getOwner();
            w.ShowDialog();
            if (w.okPressed)
            {
                try
                {
                    // An exception at any point, for example no connection selected, is reported,
                    // leaving the fields before it already assigned and the rest unchanged.
                    sourceConnection = w.cbSourceConnection.SelectedValue.ToString().Trim();
                    sourceCatalog = w.tbSourceCatalog.Text.Trim();
                    sourceSchema = w.tbSourceSchema.Text.Trim();
                    sourceTable = w.tbSourceTable.Text.Trim();

                    // These inherited settings are fixed for this source no matter what the window
                    // shows.
                    partitionType = "manual";
                    sourceThreads = "1";
                    rowsPerPartition = "10000000";
                    partitionColumns = "";
                    watermarkExpression = "";
                    sourceDelimiter = w.tbDelimiter.Text.Trim();
                    rowsPerLog = w.tbRowsPerLog.Text.Trim();
                    keyColumns = w.tbKeyColumns.Text.Trim();
                    sanityType = w.checkSanitize.IsChecked.GetValueOrDefault().ToString();
                    padZero = w.checkPadZero.IsChecked.GetValueOrDefault().ToString();
                    dateFormat = w.tbDateFormat.Text;
                    timestampFormat = w.tbTimestampFormat.Text;
                    fetchSize = w.tbFetchSize.Text;
                    schemaEvolve = w.checkSchemaEvolve.IsChecked.GetValueOrDefault().ToString();
                    deltaMode = w.checkDeltaMode.IsChecked.GetValueOrDefault().ToString();
                    // Blank boxes fall back to the field defaults; for example, an empty
                    // delta-days box gives "3".
                    deltaDays = string.IsNullOrEmpty(w.tbDeltaDays.Text.Trim()) ? "3" : w.tbDeltaDays.Text.Trim();
                    deltaColumn = string.IsNullOrEmpty(w.tbDeltaColumn.Text.Trim()) ? "SystemModstamp" : w.tbDeltaColumn.Text.Trim();
                    bulkMode = w.checkBulkMode.IsChecked.GetValueOrDefault().ToString();
                    bulkPageMaxRecords = string.IsNullOrEmpty(w.tbBulkPageMaxRecords.Text.Trim()) ? "100000" : w.tbBulkPageMaxRecords.Text.Trim();
                    autoPartition = w.checkAutoPartition.IsChecked.GetValueOrDefault().ToString();
                    // Takes the selected ComboBoxItem's content upper-cased, so Month becomes
                    // MONTH, and uses MONTH when nothing is selected.
                    partitionGrain = w.cbPartitionGrain.SelectedItem == null ? "MONTH" : ((System.Windows.Controls.ComboBoxItem)w.cbPartitionGrain.SelectedItem).Content.ToString().Trim().ToUpper();
                    partitionDateColumn = string.IsNullOrEmpty(w.tbPartitionDateColumn.Text.Trim()) ? "CreatedDate" : w.tbPartitionDateColumn.Text.Trim();

                    // Keeps the window's list order.
                    selectedColumns.Clear();
                    foreach (string item in w.listSelectedColumns.Items)
                        selectedColumns.Add(item);

                    // The output columns are replaced by one placeholder ColumnMeta, and the
                    // partition list holds a single always-true clause.
                    sizeMB = "1024";
                    maxTupleLength = "1024";
                    sourcePartition.Clear();
                    sourcePartition.Add("WHERE 1=1");
                    outputColumns.Clear();
                    outputColumns.Add(new ColumnMeta("InternalDataMapping", "InternalDataType"));

                    // The step name follows the table, so a table named Account gives SF.Account.
                    setStepName("SF." + sourceTable);
                }
                catch (Exception ex)
                {
                    error("Failed to apply settings: " + ex.Message);
                }
            }
            // Closed whether or not OK was pressed, after any values were copied.
            w.Close();
        }

        /// <summary>
        /// The rename runs over the whole list before filtering, so _sf_is_deleted is always kept.
        /// For example, with base columns Id, Name, IsDeleted and Email and a selection of Name,
        /// the result is Id, Name and _sf_is_deleted. Names are trimmed and compared ignoring case.
        /// </summary>
        public override List<SmartColumn> getSmartColumns()
        {
            var all = base.getSmartColumns();

            foreach (var sc in all)
            {
                if (sc.tbColumnName.Text.Trim().Equals("IsDeleted", StringComparison.OrdinalIgnoreCase))
                {
                    sc.tbColumnName.Text = "_sf_is_deleted";
                }
            }

            // No selection returns the full list, with the rename applied.
            if (selectedColumns.Count == 0)
                return all;

            var filtered = new List<SmartColumn>();
            foreach (var sc in all)
            {
                string name = sc.tbColumnName.Text.Trim();
                bool include = name.Equals("Id", StringComparison.OrdinalIgnoreCase)
                            || name.Equals("_sf_is_deleted", StringComparison.OrdinalIgnoreCase);

                if (!include)
                {
                    foreach (string selCol in selectedColumns)
                    {
                        if (name.Equals(selCol.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            include = true;
                            break;
                        }
                    }
                }

                if (include)
                    filtered.Add(sc);
            }

            return filtered;
        }

        /// <summary>
        /// Calls the base method directly, skipping this class's rename and selection filter.
        /// </summary>
        public List<SmartColumn> getAvailableColumns()
        {
            return base.getSmartColumns();
        }
    }
}
