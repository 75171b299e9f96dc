/*
 * Aggregate step that keeps a list of AggregateExpression rows plus a having and a filter
 * expression, with "none" standing for no expression. initStepDetail rebuilds the rows from XML,
 * and updateStepDetail writes them back under the same element names. showInterface lists the
 * input columns in Function2Window. On OK it clones each expression row and makes one output
 * column per row from its alias and data type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Function2 : StepItem
    {

        /// <summary>
        /// Holds the UI rows themselves. There is no field initializer, so each constructor and
        /// initStepDetail creates the list only if it is still null, and entries already loaded are
        /// kept.
        /// </summary>
        public List<AggregateExpression>  aggregateOutputColumns;

        /// <summary>
        /// "none" marks an absent expression; showInterface turns empty input into it.
        /// </summary>
        public string havingExpression = "none";
        public string filterExpression = "none";


        public Function2(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {

            if(aggregateOutputColumns == null)
            {
                aggregateOutputColumns = new List<AggregateExpression>();
            }
        }


        public Function2(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
            if (aggregateOutputColumns == null)
            {
                aggregateOutputColumns = new List<AggregateExpression>();
            }
        }


        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            if (aggregateOutputColumns == null)
            {
                aggregateOutputColumns = new List<AggregateExpression>();
            }

            try
            {
                // Both elements are required. If one is missing, the null node throws, the step
                // reports an error and initStepDetail returns false.
                filterExpression = stepDetailNode["filterExpression"].InnerText;
                havingExpression= stepDetailNode["havingExpression"].InnerText;

                // The relative path selects only direct aggregateOutputColumn children, in
                // document order, which keeps the rows' order.
                XmlNodeList aggCols = stepDetailNode.SelectNodes("./aggregateOutputColumn");

                for (int i = 0; i < aggCols.Count; i++)
                {
                    XmlNode node = aggCols.Item(i);

                    // A row with a missing child element throws, and rows added before it stay in
                    // the list.
                    BRALEVAN.UserControls.AggregateExpression aCol = new BRALEVAN.UserControls.AggregateExpression();

                    aCol.tbAlias.Text = node["alias"].InnerText;
                    aCol.tbExpression.Text = node["aggregateExpression"].InnerText;
                    aCol.cbDataType.Text = node["dataType"].InnerText;

                    // isGroupBy drives the scalar button; the two flags are read separately, not
                    // as one choice.
                    aCol.rbScalar.IsChecked = GlobalVariables.isTrue(node["isGroupBy"].InnerText);
                    aCol.rbAggregate.IsChecked = GlobalVariables.isTrue(node["isAggregate"].InnerText);

                    
                    aggregateOutputColumns.Add(aCol);

                }
            }
            catch (Exception exc)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", "Error initializing step", exc.Message, exc.StackTrace, null);
                return false;
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {

            XmlNode n = doc.CreateElement("filterExpression");
            n.InnerText = filterExpression;
            stepDetailNode.AppendChild(n);
            
            n = doc.CreateElement("havingExpression");
            n.InnerText = havingExpression;
            stepDetailNode.AppendChild(n);
            

            foreach (AggregateExpression aggCol in aggregateOutputColumns)
            {

                XmlNode node = doc.CreateElement("aggregateOutputColumn");

                XmlNode node1 = doc.CreateElement("alias");
                // Alias, expression and data type are trimmed on save.
                node1.InnerText = aggCol.tbAlias.Text.Trim();
                node.AppendChild(node1);

                node1 = doc.CreateElement("aggregateExpression");
                node1.InnerText = aggCol.tbExpression.Text.Trim();
                node.AppendChild(node1);

                node1 = doc.CreateElement("dataType");
                node1.InnerText = aggCol.cbDataType.Text.Trim();
                node.AppendChild(node1);

                node1 = doc.CreateElement("isGroupBy");
                // GetValueOrDefault turns an unset button into false, so each flag is written as
                // True or False.
                node1.InnerText = aggCol.rbScalar.IsChecked.GetValueOrDefault().ToString();
                node.AppendChild(node1);

                node1 = doc.CreateElement("isAggregate");
                node1.InnerText = aggCol.rbAggregate.IsChecked.GetValueOrDefault().ToString();
                node.AppendChild(node1);


                stepDetailNode.AppendChild(node);

               
            }

           
        }

        public override void showInterface(object sender, EventArgs e)
        {
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }


            copyArrowToInput();

            Function2Window window = new Function2Window(this);
            foreach (BRALEVAN.MetaData.ColumnMeta column in inputColumns)
            {
                window.lstSourceColumns.Add(column.getSmartColumn());
            }
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed == true)
            {
                // Both lists are rebuilt in the window's order, one output column per expression.
                // Clones keep the step independent of the dialog's controls.
                outputColumns.Clear();
                aggregateOutputColumns.Clear();

                foreach (AggregateExpression expr in window.lstAggregateExpressions)
                {
                    aggregateOutputColumns.Add(expr.clone());
                    // The output column's name and type are the trimmed alias and data type text.
                    outputColumns.Add(new BRALEVAN.MetaData.ColumnMeta(expr.tbAlias.Text.Trim(), expr.cbDataType.Text.Trim()));
                }

                
                // Text of only spaces trims to empty and is stored as "none".
                havingExpression = window.tbHavingExpression.Text.Trim();
                if (GlobalVariables.isNullOrEmpty(havingExpression))
                {
                    havingExpression = "none";
                }


                filterExpression = window.tbFilterExpression.Text.Trim();
                if (GlobalVariables.isNullOrEmpty(filterExpression))
                {
                    filterExpression = "none";
                }

            }

            // Closes the dialog on Cancel as well.
            window.Close();
        } 

        public override void setImage()
        {
            applyStepIcon(stepType);

        }
        public override bool checkMiddle()
        {

            // Only the row count is checked; aliases and expressions are not validated here.
            if (aggregateOutputColumns.Count == 0)
            {
                error("Missing columns");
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
