/*
 * Defines a step that targets a type 1 slowly changing dimension table, given by catalog, schema
 * and table name, plus a list of ScdColumn entries that are each marked match, change or ignore.
 * initStepDetail reads these values from the step's XML detail node and updateStepDetail writes
 * them back using the same element names. showInterface opens GeneralScd1Window and copies its
 * results back: it clones the columns, rebuilds identical input and output metadata from them and
 * names the step after the table. The step reports itself as both an output step and a first-input
 * step.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using DP = System.Windows.DependencyProperty;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.CommonTransform
{
    public class GeneralSCD1 : StepItem
    {
        /// <summary>
        /// This field has no initializer, so each constructor and initStepDetail creates it when it
        /// is null. This keeps any columns already loaded.
        /// </summary>
        public List<ScdColumn> scdColumns;
        public string catalog = "";
        public string schema = "";
        public string scdTable = "";

        public GeneralSCD1(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
            if (scdColumns == null)
            {
                scdColumns = new List<ScdColumn>();
            }

            enablePreview();
        }

        public GeneralSCD1(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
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
                // A missing element throws a NullReferenceException, which is caught below: the
                // error box is shown and false is returned, and any values read before the failure
                // are kept.
                catalog = stepDetailNode["catalog"].InnerText;
                schema = stepDetailNode["schema"].InnerText;
                scdTable = stepDetailNode["scdTable"].InnerText;

                XmlNodeList colList = stepDetailNode.SelectNodes("./scdColumn");

                for (int count = 0; count < colList.Count; count++)
                {
                    XmlNode colNode = colList.Item(count);
                    // The three flags are read through GlobalVariables.isTrue; updateStepDetail
                    // writes them as the bool strings True and False.
                    ScdColumn scdColumn = new ScdColumn(colNode["columnName"].InnerText, colNode["dataType"].InnerText, GlobalVariables.isTrue(colNode["isMatch"].InnerText), GlobalVariables.isTrue(colNode["isChange"].InnerText), GlobalVariables.isTrue(colNode["isIgnore"].InnerText));
                    scdColumns.Add(scdColumn);
                }

                return true;
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Error initializing step", ex.Message, ex.StackTrace, null);
            }

            return false;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes catalog, schema and scdTable, then one scdColumn element per column, using
            // the names initStepDetail reads.
            XmlNode newNode1 = stepDetailNode.AppendChild(doc.CreateElement("catalog"));
            newNode1.InnerText = catalog;
            XmlNode newNode2 = stepDetailNode.AppendChild(doc.CreateElement("schema"));
            newNode2.InnerText = schema;
            XmlNode newNode3 = stepDetailNode.AppendChild(doc.CreateElement("scdTable"));
            newNode3.InnerText = scdTable;

            foreach (ScdColumn col in scdColumns)
            {
                XmlNode scdNode = doc.CreateElement("scdColumn");

                XmlNode newNode = scdNode.AppendChild(doc.CreateElement("columnName"));
                newNode.InnerText = col.tbColumnName.Text;

                newNode = scdNode.AppendChild(doc.CreateElement("dataType"));
                newNode.InnerText = col.dataType;

                newNode = scdNode.AppendChild(doc.CreateElement("isMatch"));
                // A radio button whose IsChecked is null is saved as False.
                newNode.InnerText = col.rbMatch.IsChecked.GetValueOrDefault().ToString();

                newNode = scdNode.AppendChild(doc.CreateElement("isChange"));
                newNode.InnerText = col.rbChange.IsChecked.GetValueOrDefault().ToString();

                newNode = scdNode.AppendChild(doc.CreateElement("isIgnore"));
                newNode.InnerText = col.rbIgnore.IsChecked.GetValueOrDefault().ToString();

                stepDetailNode.AppendChild(scdNode);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // The dialog needs metadata from the first input, so without it only an error is
            // shown.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            if (scdColumns == null) { scdColumns = new List<ScdColumn>(); }
            GeneralScd1Window gsw = new GeneralScd1Window(this);
            gsw.Owner = getOwner();
            gsw.ShowDialog();

            if (gsw.okPressed)
            {
                catalog = gsw.tbCatalog.Text;
                schema = gsw.tbSchema.Text;
                scdTable = gsw.tbTable.Text;
                // The dialog's columns are cloned, so the step keeps no references to controls of
                // the window closed below.
                scdColumns.Clear();

                inputColumns.Clear();
                outputColumns.Clear();

                foreach (ScdColumn col in gsw.listScdColumn.Items)
                {
                    scdColumns.Add(col.clone());
                    // Input and output metadata are both rebuilt from the same columns in list
                    // order, so the two lists always match after OK.
                    inputColumns.Add(new ColumnMeta(col.tbColumnName.Text, col.dataType));
                    outputColumns.Add(new ColumnMeta(col.tbColumnName.Text, col.dataType));
                }

                setStepName(scdTable);
                var sourceArrows = getSourceArrows();

                // The source arrow's designer is reopened only when exactly one source arrow
                // exists.
                if (sourceArrows.Count == 1)
                {
                    sourceArrows[0].showDesigner(getOwner(), false, true);
                }
            }

            gsw.Close();
        }

        public override void setImage()
        {
            applyStepIcon("scd1");
        }

        public override bool checkMiddle()
        {
            // With no columns the step counts as uninitialized and reports an error.
            if (scdColumns.Count == 0)
            {
                error("Step is not initialized..");
                return false;
            }

            return true;
        }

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
            // Preview opens only when catalog, schema and table are all non-empty.
            if (catalog.Length > 0 && schema.Length > 0 && scdTable.Length > 0)
            {
                PreviewJdbc pjw = new PreviewJdbc(this);
                pjw.Owner = getJobWindow();
                pjw.ShowDialog();
                pjw.Close();
            }
        }
    }
}
