/*
 * A canvas step that merges several inputs. It keeps one flag for UNION versus UNION ALL in the
 * step XML and takes its output column list from UnionWindow. updateStepDetail writes the flag and
 * initStepDetail reads it back when a saved job loads. showInterface copies the dialog's choices
 * onto the step only when OK was pressed.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class Union : StepItem
    {
        public bool isUnionAll = false;

        public Union(Canvas in_canvas, String step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        { }

        public Union(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        { }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // Reads the text node of isUnionAll. If the element is missing or empty, the node is
            // null and this line throws.
            String unionAllString = stepDetailNode.SelectSingleNode("./isUnionAll/text()").Value.ToString();
            isUnionAll = GlobalVariables.isTrue(unionAllString);
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode step_detail = doc.CreateElement("isUnionAll"); stepDetailNode.AppendChild(step_detail);
            // bool.ToString writes 'True' or 'False', and initStepDetail hands that text back to
            // isTrue on load.
            step_detail.InnerText = isUnionAll.ToString();

        }
        public override void showInterface(object sender, EventArgs e)
        {
            UnionWindow unionWindow = new UnionWindow(this);
            unionWindow.Owner = getOwner();
            unionWindow.ShowDialog();
            if (unionWindow.okPressed == true)
            {
                // The output list is replaced wholesale by the dialog's list, in its displayed
                // order.
                outputColumns.Clear();
                if (unionWindow.rbUnionAll.IsChecked == true)
                {
                    isUnionAll = true;
                }
                else
                {
                    isUnionAll = false;
                }
                foreach (SmartColumn col in unionWindow.listOutput.Items)
                {
                    outputColumns.Add(col.getColumnMeta());
                }
            }
            unionWindow.Close();
        }

        public override void setImage()
        {
            applyStepIcon("Union");
        }

        public override bool checkMiddle()
        {
            // There is no configuration check here: every Union step passes.
            return true;
        }

        public override Boolean isOutputStep()
        {
            return true;
        }

        public override Boolean isInputStep1()
        {
            return false;
        }

        public override Boolean isInputStep2()
        {
            return true;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }
    }
}
