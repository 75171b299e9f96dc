/*
 * Defines a minus step whose only stored detail is sourceA, the entry chosen in MinusWindow's
 * source combo, saved and loaded through a sourceA XML element. Its output columns come from the
 * dialog's output list when the dialog closes with OK.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Xml;
using System.Windows;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Minus : StepItem
    {
        /// <summary>
        /// Holds the combo entry text in the form "$&lt;stepID&gt;. (&lt;step name&gt;)", which
        /// MinusWindow uses to reselect the combo.
        /// </summary>
        public string sourceA="";
        public Minus(Canvas in_canvas, String step_type, int xLocation, int yLocation)
           : base(in_canvas, step_type, xLocation, yLocation)
        {
        }
        public Minus(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
           : base(in_canvas, ref doc, stepNode)
        {
        }
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // A missing sourceA element or empty text leaves sourceA empty.
            XmlNode sourceANode = stepDetailNode.SelectSingleNode(@"./sourceA/text()");
            sourceA = sourceANode == null ? "" : sourceANode.Value;
            return true;
        }
        /// <summary>
        /// Always writes a sourceA element, so an empty value is saved as an element with no text,
        /// and initStepDetail reads that back as an empty string.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode sourceAElement = stepDetailNode.AppendChild((XmlNode)doc.CreateElement("sourceA"));
            sourceAElement.InnerText = sourceA;
        }
        public override void showInterface(Object sender, EventArgs e)
        {
            MinusWindow window = new MinusWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                // outputColumns is cleared and rebuilt only on OK, from the SmartColumn items in
                // the dialog's output list.
                outputColumns.Clear();
                sourceA = window.cbSourceA.SelectedValue.ToString();
                
                foreach (SmartColumn col in window.listOutput.Items)
                {
                    outputColumns.Add(col.getColumnMeta());
                }
            }

            window.Close();
        }
        public override void setImage()
        {
            this.applyStepIcon("Minus");                
        }
        /// <summary>
        /// Fails when no source A has been chosen, returning false without calling error.
        /// </summary>
        public override bool checkMiddle()
        {
            if (sourceA.Length==0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Flags the step as producing output and, of the input flags, sets only isInputStep2.
        /// </summary>
        public override bool isOutputStep()
        {
            return true;
        }
        public override bool isInputStep1()
        {
            return false;
        }
        public override bool isInputStep2()
        {
            return true;
        }
        public override bool isInputStepX()
        {
            return false;
        }
    }
}
