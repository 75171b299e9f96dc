/*
 * Defines a pipeline target step for Parquet output whose only own setting is the loader thread
 * count, stored as text in a single threads XML element. showInterface opens
 * JdbcTargetParquetWindow. When OK was pressed, it copies the thread count, column metadata and
 * column links back from the window and renames the step.
 */
using System;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.Steps.Pipeline;


namespace BRALEVAN.Steps.Pipeline
{
    public class JdbcTargetParquet : StepItem
    {
        //xml attribute
        public string threads = "1";

        public JdbcTargetParquet(System.Windows.Controls.Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public JdbcTargetParquet(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The threads element must be present, since a missing child makes the indexer return
            // null and InnerText throw.
            threads = stepDetailNode["threads"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("threads")).InnerText = threads;
        }

        public override void showInterface(Object sender, EventArgs e)
        {
            JdbcTargetParquetWindow window = new JdbcTargetParquetWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            // The window hides on OK, so its controls are still readable here; on Cancel nothing
            // is copied before Close.
            if (window.okPressed)
            {
                try
                {
                    threads = window.tbThreads.Text.Trim();

                    copyArrowToInput();

                    // Metadata and links are cleared and refilled from the window's lists, so the
                    // step ends up matching the dialog exactly.
                    transitColumns.Clear();
                    foreach (SmartColumn sc in window.container.lbColumns)
                    {
                        transitColumns.Add(sc.getColumnMeta());
                    }

                    columnMapper.clear();
                    foreach (ColumnMap cm in window.listColumnMap.Items)
                    {
                        columnMapper.addLink(cm.tbSourceColumn.Text, cm.cbTargetColumn.Text);
                    }

                    // Unlike the Netezza target, the label is fixed rather than derived from a
                    // table name.
                    setStepName("TGT.PARQUET");
                }
                catch { }
            }
            window.Close();
        }

        public override bool checkMiddle()
        {
            // Reports through error() when no columns were saved; the method returns true either
            // way.
            if (transitColumns.Count == 0) { error("Missing metadata columns"); }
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
            return "ptarget";
        }
    }
}
