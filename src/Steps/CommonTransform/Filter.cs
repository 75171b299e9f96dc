/*
 * Step holding one filter condition string. The condition is saved as a filterCondition element
 * and edited in GenericExpressionBuilder against the input columns. On OK the input columns pass
 * through unchanged as outputs. checkMiddle fails when the condition is empty.
 */
using System;
using System.Windows;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Common;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Filter : StepItem
    {
        public string filterCondition = "";

        public Filter(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {


        }


        public Filter(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {


        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // A missing element makes the indexer return null, and the resulting exception is
                // caught below, so the load reports failure.
                filterCondition = stepDetailNode["filterCondition"].InnerText;
            }
            catch
            {
                error("Cannot initialize step");
                return false;
            }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {

            // Uses the element name initStepDetail reads back.
            XmlNode node1 = doc.CreateElement("filterCondition");
            node1.InnerText = filterCondition;
            stepDetailNode.AppendChild(node1);



        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Only warns and does not return, so the builder still opens.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
            }

            copyArrowToInput();

            GenericExpressionBuilder window = new GenericExpressionBuilder(this, filterCondition);
            window.Title = "Filter Condition";
            window.initColumns(inputColumns);
            window.Owner = getJobWindow();
            window.ShowDialog();
            if (window.okPressed == true)
            {
                // Stored as typed, with no check here. The output columns become a copy of the
                // inputs, since filtering keeps the columns.
                filterCondition = window.tbExpression.Text;
                copyInputToOutput();
            }

            // Runs on Cancel too, closing the hidden dialog.
            window.Close();
        } 

        public override void setImage()
        {
            applyStepIcon("Filter");

        }
        public override bool checkMiddle()
        {


            // Only an empty string fails; a condition of spaces passes.
            if (filterCondition.Length <= 0)
            {
                error("Filter expression is missing");
                return false;
            } 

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
    }
}
