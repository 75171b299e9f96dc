/*
 * Holds the settings of a type 2 slowly changing dimension step: the target catalog, schema and
 * table, the key and timestamp column names, the watermark and txid flags, the hash strings and a
 * role for each column. initStepDetail loads these from a saved XML detail node and
 * updateStepDetail writes them back under the same element names. showInterface edits them through
 * GeneralScd2Window and, on OK, refills outputColumns with the target table's columns. scdColumns
 * is created lazily in several places, because it has no field initializer.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using static BRALEVAN.GlobalVariables;

namespace BRALEVAN.Steps.CommonTransform
{
    public class GeneralSCD2 : StepItem
    {
        /// <summary>
        /// Fallback surrogate key start, used when a saved step has no INITIAL_KEY_VALUE element.
        /// </summary>
        public String initialDimKey = "10001";

        /// <summary>
        /// One row per target column, each marked as match, change or ignore; checkMiddle treats an
        /// empty list as an unconfigured step.
        /// </summary>
        public List<ScdColumn> scdColumns;
        public String catalog = "";
        public String schema = "";
        public String scdTable = "";
        public String dimKey = "";
        public String effTs = "";
        public String expTs = "";
        public String changeTs = "";
        /// <summary>
        /// Flags are kept as the strings "True" or "False", matching the text written to and read
        /// from XML.
        /// </summary>
        public String useWatermark = "True";
        public String useTxidFilter = "False";
        public String scdOrderExpression = "";
        /// <summary>
        /// A step created fresh keeps "2", while a saved step without a hashVersion element loads
        /// as "1".
        /// </summary>
        public String hashVersion = "2";
        public String HASHTEMPLATE = "";
        public String HASHEXPRESSION = "";
        public String RETURNS = "";
        public GeneralSCD2(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
            // initStepDetail also creates the list when it is null, so whichever runs first
            // creates it and the other keeps its contents.
            if (scdColumns == null)
            {
                scdColumns = new List<ScdColumn>();
            }
            enablePreview();
        }
        public GeneralSCD2(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
            if (scdColumns == null)
            {
                scdColumns = new List<ScdColumn>();
            }
            enablePreview();
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            if (scdColumns == null)
            {
                scdColumns = new List<ScdColumn>();
            }
            try
            {
                // The XmlNode indexer returns null for a missing element, so each required element
                // that is absent throws on InnerText and ends in the catch below, returning false.
                catalog = stepDetailNode["catalog"].InnerText;
                schema = stepDetailNode["schema"].InnerText;
                scdTable = stepDetailNode["scdTable"].InnerText;
                dimKey = stepDetailNode["dimKey"].InnerText;
                effTs = stepDetailNode["effTs"].InnerText;
                expTs = stepDetailNode["expTs"].InnerText;
                changeTs = stepDetailNode["changeTs"].InnerText;
                useWatermark = stepDetailNode["useWatermark"].InnerText;
                // Optional element: if it is missing, the field keeps its current value.
                try
                {
                    scdOrderExpression = stepDetailNode["scdOrderExpression"].InnerText;
                }
                catch { }
                HASHTEMPLATE = stepDetailNode["HASHTEMPLATE"].InnerText;
                HASHEXPRESSION = stepDetailNode["HASHEXPRESSION"].InnerText;
                RETURNS = stepDetailNode["RETURNS"].InnerText;
                // Each optional element below falls back to a fixed default when it is missing.
                try
                {
                    initialDimKey = stepDetailNode["INITIAL_KEY_VALUE"].InnerText;
                }
                catch
                {
                    initialDimKey = "10001";
                }
                try
                {
                    useTxidFilter = stepDetailNode["useTxidFilter"].InnerText;
                }
                catch
                {
                    useTxidFilter = "False";
                }
                try
                {
                    hashVersion = stepDetailNode["hashVersion"].InnerText;
                }
                catch
                {
                    hashVersion = "1";
                }
                // Each scdColumn child must have all five sub-elements. Rows are appended to what
                // the list already holds, and a failure partway leaves the earlier rows in place.
                XmlNodeList scdColumnNodes = stepDetailNode.SelectNodes("./scdColumn");
                for (int i = 0; i < scdColumnNodes.Count; i++)
                {
                    XmlNode scdColumnNode = scdColumnNodes.Item(i);
                    ScdColumn scdColumn = new ScdColumn(scdColumnNode["columnName"].InnerText, scdColumnNode["dataType"].InnerText, isTrue(scdColumnNode["isMatch"].InnerText), isTrue(scdColumnNode["isChange"].InnerText), isTrue(scdColumnNode["isIgnore"].InnerText));
                    scdColumns.Add(scdColumn);
                }
                return true;
            }
            catch (Exception e)
            {
                MaestroMessageBox.Show("Error", "Error initializing step", e.Message, e.StackTrace, null);
                return false;
            }
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Every field is written, the optional ones included, so a reload through
            // initStepDetail finds each element and needs none of its defaults.
            stepDetailNode.AppendChild(doc.CreateElement("catalog")).InnerText = catalog;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = schema;
            stepDetailNode.AppendChild(doc.CreateElement("scdTable")).InnerText = scdTable;
            stepDetailNode.AppendChild(doc.CreateElement("dimKey")).InnerText = dimKey;
            stepDetailNode.AppendChild(doc.CreateElement("effTs")).InnerText = effTs;
            stepDetailNode.AppendChild(doc.CreateElement("expTs")).InnerText = expTs;
            stepDetailNode.AppendChild(doc.CreateElement("changeTs")).InnerText = changeTs;
            stepDetailNode.AppendChild(doc.CreateElement("useWatermark")).InnerText = useWatermark;
            stepDetailNode.AppendChild(doc.CreateElement("scdOrderExpression")).InnerText = scdOrderExpression;
            stepDetailNode.AppendChild(doc.CreateElement("useTxidFilter")).InnerText = useTxidFilter;
            stepDetailNode.AppendChild(doc.CreateElement("HASHTEMPLATE")).InnerText = this.HASHTEMPLATE;
            stepDetailNode.AppendChild(doc.CreateElement("RETURNS")).InnerText = this.RETURNS;
            stepDetailNode.AppendChild(doc.CreateElement("HASHEXPRESSION")).InnerText = this.HASHEXPRESSION;
            stepDetailNode.AppendChild(doc.CreateElement("INITIAL_KEY_VALUE")).InnerText = initialDimKey;
            stepDetailNode.AppendChild(doc.CreateElement("hashVersion")).InnerText = hashVersion;
            // Column names come from each row's text box, and IsChecked is a nullable bool, so ==
            // true maps an unset button to "False".
            foreach (ScdColumn scd_column in scdColumns)
            {
                XmlNode column_node = doc.CreateElement("scdColumn");
                column_node.AppendChild(doc.CreateElement("columnName")).InnerText = scd_column.tbColumnName.Text;
                column_node.AppendChild(doc.CreateElement("dataType")).InnerText = scd_column.dataType;
                column_node.AppendChild(doc.CreateElement("isMatch")).InnerText = (scd_column.rbMatch.IsChecked == true).ToString();
                column_node.AppendChild(doc.CreateElement("isChange")).InnerText = (scd_column.rbChange.IsChecked == true).ToString();
                column_node.AppendChild(doc.CreateElement("isIgnore")).InnerText = (scd_column.rbIgnore.IsChecked == true).ToString();
                stepDetailNode.AppendChild(column_node);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // The dialog needs at least one incoming arrow for its column lists; with none, the
            // step stays unchanged.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            if (scdColumns == null)
            {
                scdColumns = new List<ScdColumn>();
            }

            GeneralScd2Window generalScd2Window = new GeneralScd2Window(this);
            generalScd2Window.Owner = getOwner();
            generalScd2Window.ShowDialog();
            // Values are copied only on OK. scdOrderExpression and hashVersion are not set here
            // and keep their previous values.
            if (generalScd2Window.okPressed)
            {
                catalog = generalScd2Window.tbCatalog.Text;
                schema = generalScd2Window.tbSchema.Text;
                scdTable = generalScd2Window.tbTable.Text;
                dimKey = generalScd2Window.cbDimKey.SelectedValue.ToString();
                effTs = generalScd2Window.cbEffTs.SelectedValue.ToString();
                expTs = generalScd2Window.cbExpTs.SelectedValue.ToString();
                changeTs = generalScd2Window.cbDateColumn.SelectedValue.ToString();
                HASHTEMPLATE = generalScd2Window.HASHTEMPLATE;
                RETURNS = generalScd2Window.RETURNS;
                HASHEXPRESSION = generalScd2Window.HASHEXPRESSION;
               
                // The rows are replaced by clone() results of the dialog's list box items.
                scdColumns.Clear();
                foreach (ScdColumn scd_column in generalScd2Window.listScdColumn.Items)
                {
                    scdColumns.Add(scd_column.clone());
                }
                // Output metadata is the target table's own column list, fetched through the job's
                // platform connection. If the lookup fails, outputColumns stays empty while the
                // other settings are still applied.
                outputColumns.Clear();
                try
                {
                    foreach (SmartColumn smartColumn in getMppColumnNamesTable(getJobWindow().getPlatformConnectionId(this), getJobWindow().getJobType(), catalog, schema, scdTable))
                    {
                        outputColumns.Add(smartColumn.getColumnMeta());
                    }
                }
                catch (SystemException ex)
                {
                    MaestroMessageBox.Show("Error", "Failed to load SCD2 target columns", ex.Message, ex.StackTrace, getOwner());
                }
                if (generalScd2Window.checkWatermark.IsChecked == true)
                {
                    useWatermark = "True";
                }
                else
                {
                    useWatermark = "False";
                }
                if (generalScd2Window.checkTxidFilter.IsChecked == true)
                {
                    useTxidFilter = "True";
                }
                else
                {
                    useTxidFilter = "False";
                }
                initialDimKey = generalScd2Window.tbDimKey.Text;
                // The step is renamed after the target table, for example "customer_dim".
                setStepName(scdTable);
            }
            // The dialog was hidden on OK or Cancel, so its controls stayed readable above; Close
            // releases it here.
            generalScd2Window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("scd2");
        }

        public override bool checkMiddle()
        {
            if (scdColumns.Count == 0)
            {
                error("Step is not initialized..");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The step takes exactly one input, on the first input slot, and also counts as an output
        /// step.
        /// </summary>
        public override bool isInputOrOutputStep()
        {
            return true;
        }
        public override bool isOutputStep()
        {
            return true;
        }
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

        public override void previewData()
        {
            // Preview opens only when all three name parts are non-empty; otherwise the call does
            // nothing.
            if (catalog.Length > 0 && schema.Length > 0 && scdTable.Length > 0)
            {
                PreviewJdbc preview = new PreviewJdbc(this);
                preview.Owner = getJobWindow();
                preview.ShowDialog();
                preview.Close();
            }
        }

    }
}
