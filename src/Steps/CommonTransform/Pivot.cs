/*
 * Defines a pivot step that holds six string settings. The settings are loaded from and saved to
 * XML child elements of the same names, and are edited through PivotWindow. The step takes its
 * metadata from a single input, and checkMiddle requires only the pivot column. aggregateFunction
 * defaults to sum, and maxColumns is kept as the text 256.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Pivot : StepItem
    {
        /// <summary>
        /// Settings are kept as text, including maxColumns, which is read from the combo's selected
        /// value.
        /// </summary>
        public String pivotName = "";
        public String pivotColumn = "";
        public String pivotValueColumn = "";
        public String aggregateFunction = "sum";
        public String pivotColumnPrefix = "";
        public String maxColumns = "256";

        public Pivot(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {}
        public Pivot(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode): base(in_canvas, ref doc, stepNode)
        { }

        /// <summary>
        /// If an element is missing, indexing yields null and InnerText throws, so the step reports
        /// an error and returns false. Fields assigned before the missing element keep their new
        /// values.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                pivotName = stepDetailNode["pivotName"].InnerText;
                pivotColumn = stepDetailNode["pivotColumn"].InnerText;
                pivotValueColumn = stepDetailNode["pivotValueColumn"].InnerText;
                aggregateFunction = stepDetailNode["aggregateFunction"].InnerText;
                pivotColumnPrefix = stepDetailNode["pivotColumnPrefix"].InnerText;
                maxColumns = stepDetailNode["maxColumns"].InnerText;
                return true;
            }
            catch
            {
                this.error("Cannot initialize step");
                return false;
            }
        }

        /// <summary>
        /// Writes the same six element names that initStepDetail reads, so a saved step loads back
        /// unchanged.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("pivotName")).InnerText = pivotName;
            stepDetailNode.AppendChild(doc.CreateElement("pivotColumn")).InnerText = pivotColumn;
            stepDetailNode.AppendChild(doc.CreateElement("pivotValueColumn")).InnerText = pivotValueColumn;
            stepDetailNode.AppendChild(doc.CreateElement("aggregateFunction")).InnerText = aggregateFunction;
            stepDetailNode.AppendChild(doc.CreateElement("pivotColumnPrefix")).InnerText = pivotColumnPrefix;
            stepDetailNode.AppendChild(doc.CreateElement("maxColumns")).InnerText = maxColumns;
        }


        public override void showInterface(Object sender, EventArgs e)
        {
            // Needs at least one arrow on input 1. copyArrowToInput runs before the window is
            // built so the window sees the incoming columns.
            if (this.getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            copyArrowToInput();

            PivotWindow pivotWindow = new PivotWindow(this);
            pivotWindow.Owner = getOwner();
            pivotWindow.ShowDialog();
            if (pivotWindow.okPressed == true)
            {
                // Runs only on OK. outputColumns is cleared, the name and prefix are lower-cased
                // and trimmed, and the column choices are taken as shown in their combos.
                outputColumns.Clear();

                pivotName = pivotWindow.tbPivotName.Text.ToLower().Trim();
                pivotColumn = pivotWindow.cbPivotColumn.Text;
                pivotValueColumn = pivotWindow.cbPivotValue.Text;
                aggregateFunction = pivotWindow.cbAggregateFunction.Text;
                pivotColumnPrefix = pivotWindow.tbPivotPrefix.Text.ToLower().Trim();
                maxColumns = GlobalVariables.getSelectedComboValue(pivotWindow.cbMaxColumns);

            }
            // The dialog is closed only after its values have been read.
            pivotWindow.Close();
        }



        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        /// <summary>
        /// Only the pivot column is validated; an empty one fails with an error.
        /// </summary>
        public override bool checkMiddle()
        {
            if (pivotColumn.Length <= 0)
            {
                this.error("Pivot column is missing");
                return false;
            }
            return true;
        }

        public override bool isOutputStep()
        {
            return false;
        }

        /// <summary>
        /// The step accepts a first input only; input 2 and extra inputs are refused.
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
