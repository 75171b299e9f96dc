/*
 * Step item for an aggregate transform. It keeps one AggregateColumnMeta per output column, each
 * pairing an input column and type with an output column and type, plus an aggregated flag and an
 * aggregate name. The list is loaded from and saved to the step's XML detail node as
 * aggregateColumn elements in order. showInterface needs columns on the first input arrow, opens
 * AggregateWindow and, on OK, rebuilds both the aggregate list and the step's outputColumns from
 * the window's rows, so the two stay aligned index by index.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Aggregate : StepItem
    {
        /// <summary>
        /// After an edit, entry i describes the same row as outputColumns entry i.
        /// </summary>
        public List<AggregateColumnMeta> aggregateColumnList;
        public Aggregate(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
            // Each entry point creates the list only if it is still null, so whichever runs first
            // supplies the list that the others append to.
            if (aggregateColumnList == null)
            {
                aggregateColumnList = new List<AggregateColumnMeta>();
            }
        }

        public Aggregate(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
            if (aggregateColumnList == null)
            {
                aggregateColumnList = new List<AggregateColumnMeta>();
            }
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Appends to any existing entries rather than replacing them.
            if (aggregateColumnList == null)
            {
                aggregateColumnList = new List<AggregateColumnMeta>();
            }

            try
            {
                XmlNodeList inColumnNodeList = stepDetailNode.SelectNodes("./aggregateColumn");
                for (int i = 0; i < inColumnNodeList.Count; i++)
                {
                    XmlNode columnNode = inColumnNodeList.Item(i);
                    // Every child element must exist. A missing one makes the indexer return null
                    // and the read throw, which lands in the catch below.
                    AggregateColumnMeta column = new AggregateColumnMeta(
                        columnNode["inputColumnName"].InnerText,
                        columnNode["inputDataType"].InnerText,
                        columnNode["outputColumnName"].InnerText,
                        columnNode["outputDataType"].InnerText,
                        GlobalVariables.isTrue(columnNode["isAggregate"].InnerText),
                        columnNode["aggregateName"].InnerText
                    );
                    aggregateColumnList.Add(column);
                }
            }
            catch (Exception e)
            {
                // Columns parsed before the failing element stay in the list; the false return
                // reports the failure.
                MaestroMessageBox.Show("Error", "Error initializing step", e.Message, e.StackTrace, null);
                return false;
            }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            foreach (AggregateColumnMeta column in aggregateColumnList)
            {
                XmlNode aggregateColumnNode = doc.CreateElement("aggregateColumn");

                XmlNode node = doc.CreateElement("inputColumnName");
                node.InnerText = column.inputColumnName;
                aggregateColumnNode.AppendChild(node);

                node = doc.CreateElement("inputDataType");
                node.InnerText = column.inputDataType;
                aggregateColumnNode.AppendChild(node);

                node = doc.CreateElement("outputColumnName");
                node.InnerText = column.outputColumnName;
                aggregateColumnNode.AppendChild(node);

                node = doc.CreateElement("outputDataType");
                node.InnerText = column.outputDataType;
                aggregateColumnNode.AppendChild(node);

                node = doc.CreateElement("isAggregate");
                // Written as "True" or "False" and read back with isTrue.
                node.InnerText = column.isAggregate.ToString();
                aggregateColumnNode.AppendChild(node);

                node = doc.CreateElement("aggregateName");
                node.InnerText = column.aggregateName;
                aggregateColumnNode.AppendChild(node);

                stepDetailNode.AppendChild(aggregateColumnNode);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Without columns on the first input arrow there is nothing to build rows from, so the
            // dialog is not opened.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }
            copyArrowToInput();

            AggregateWindow win = new AggregateWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();

            if (win.okPressed)
            {
                // Both lists are cleared and refilled in the same row order, so output column i
                // and aggregate entry i come from the same row. On Cancel neither list changes.
                outputColumns.Clear();
                aggregateColumnList.Clear();
                foreach (AggregateColumnMetaUI item in win.lstAggregateItems)
                {
                    outputColumns.Add(
                        new ColumnMeta(
                        item.tbOutputColumn.Text,
                        item.tbOutputDataType.Text
                    ));
                    aggregateColumnList.Add(item.getAggregateColumnMeta());
                }
            }
            
            win.Close();
        }

        public override void setImage()
        {
            // Uses the fixed icon name Aggregate rather than stepType.
            this.applyStepIcon("Aggregate");
        }

        public override Boolean checkMiddle()
        {
            // A step with no columns fails the middle check.
            if (aggregateColumnList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Produces output and takes a single input on the first input; the second input and input
        /// X are not used.
        /// </summary>
        public override bool isOutputStep() { return true; }

        public override bool isInputStep1() { return true; }

        public override bool isInputStep2() { return false; }

        public override bool isInputStepX() { return false; }
    }
}
