/*
 * Step whose column expressions are edited in FunctionWindow; it saves no detail of its own. On OK
 * it rebuilds three lists. Input columns come from the arrow, transit columns from the window's
 * rows, and output columns are copies of the transit columns that refer to them by name.
 * checkMiddle looks only at the transit list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Function : StepItem
    {

        public Function(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {


        }


        public Function(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {


        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {


        }

        public override void showInterface(object sender, EventArgs e)
        { 


            // Returns before the window opens, so a step with no upstream columns cannot be
            // edited.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            FunctionWindow window = new FunctionWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed == true)
            {


                // Inputs are rebuilt as clones from the arrow, with isExpression cleared before
                // cloning.
                inputColumns.Clear();
                foreach (BRALEVAN.MetaData.ColumnMeta column in this.getArrowInput1())
                {
                    column.isExpression = false;
                    inputColumns.Add(column.clone());
                }

                // Each window row becomes one transit column, and expressions live here rather
                // than in the outputs.
                transitColumns.Clear();
                foreach (SmartColumn col in window.container.lbColumns)
                {
                    transitColumns.Add(col.getColumnMeta());
                }

                outputColumns.Clear();
                // Outputs only name the computed column. For example, a transit column total with
                // expression a + b yields output total with isExpression false and
                // columnExpression "total".
                foreach (BRALEVAN.MetaData.ColumnMeta column in transitColumns)
                {
                    BRALEVAN.MetaData.ColumnMeta newColumn = column.clone();
                    newColumn.isExpression = false;
                    newColumn.columnExpression = column.columnName;
                    outputColumns.Add(newColumn);
                }

            }


            // Closes the dialog whether or not OK was pressed.
            window.Close();
        } 

        public override void setImage()
        {
            applyStepIcon("Function");

        }
        public override bool checkMiddle()
        {
            // Only the transit list is checked; the output list is built from it.
            if (transitColumns.Count == 0)
            {
                error("No expressions on function step");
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
