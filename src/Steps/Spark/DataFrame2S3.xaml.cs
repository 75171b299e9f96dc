/*
 * Spark step that keeps four settings for writing a data frame (connection, object path, mode and
 * format) and stores them as child elements of the step's detail XML node. initStepDetail reads
 * them back and updateStepDetail appends them. showInterface opens no window; it only copies input
 * column metadata from the first input arrow. The step reports itself as an input-1 step and not
 * an output step.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using static BRALEVAN.GlobalVariables;
using BRALEVAN.MetaData;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    public class DataFrame2S3 : StepItem
    {

        /// <summary>
        /// Defaults apply until initStepDetail loads saved values; mode starts as "refresh" and
        /// format as "parquet".
        /// </summary>
        public String connection = "";
        public String object_path = "";
        public String mode = "refresh";
        public String format = "parquet";



        public DataFrame2S3(Canvas in_canvas, String step_type, int xLocation, int yLocation) :
               base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public DataFrame2S3(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
               base(in_canvas, ref doc, stepNode)
        {

        }
        /// <summary>
        /// Reads the four elements in a fixed order inside one try; if one is missing, the null
        /// element throws and the rest keep their earlier values. Example: without "mode",
        /// connection and object_path load while mode and format stay at their defaults. Always
        /// returns true.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                connection = stepDetailNode["connection"].InnerText;
                object_path = stepDetailNode["object_path"].InnerText;
                mode = stepDetailNode["mode"].InnerText;
                format = stepDetailNode["format"].InnerText;
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Each call appends four new elements to the given node; any exception is swallowed.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                XmlElement childElement1 = (XmlElement)stepDetailNode.AppendChild(doc.CreateElement("connection"));
                childElement1.InnerText = connection;

                XmlElement childElement2 = (XmlElement)stepDetailNode.AppendChild(doc.CreateElement("object_path"));
                childElement2.InnerText = object_path;

                XmlElement childElement3 = (XmlElement)stepDetailNode.AppendChild(doc.CreateElement("mode"));
                childElement3.InnerText = mode;

                XmlElement childElement4 = (XmlElement)stepDetailNode.AppendChild(doc.CreateElement("format"));
                childElement4.InnerText = format;
            }
            catch { }
        }

        /// <summary>
        /// Needs at least one input column; inputColumns is refreshed from the input each time, but
        /// transitColumns is seeded only while empty, so earlier transit columns are kept.
        /// </summary>
        public override void showInterface(object sender, System.EventArgs e)
        {
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }
            inputColumns.Clear();
            foreach (ColumnMeta columnRec in getArrowInput1())
            {
                inputColumns.Add(columnRec.clone());
            }
            if (transitColumns.Count == 0)
            {
                foreach (ColumnMeta columnRec in getArrowInput1())
                {
                    transitColumns.Add(columnRec.clone());
                }
            }
        }

        public override void setImage()
        {
            stepImage.Source = GlobalVariables.getStepImage(this.getStepType()).ImageSource;
        }

        public override Boolean checkMiddle()
        {
            return true;
        }

        /// <summary>
        /// Passes only after showInterface has copied at least one input column.
        /// </summary>
        public override Boolean checkLeft()
        {
            if (inputColumns.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override Boolean checkRight()
        {
            return true;
        }

        public override Boolean isOutputStep()
        {
            return false;
        }

        public override Boolean isInputStep1()
        {
            return true;
        }


        public override Boolean isInputStep2()
        {
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }


    }
}
