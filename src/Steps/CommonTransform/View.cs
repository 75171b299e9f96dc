/*
 * A canvas step that names an existing database view. Database, schema and view name are stored as
 * three child elements of the step XML, and the output columns come from the column list in
 * ViewWindow. showInterface overwrites all four only when OK was pressed. checkMiddle rejects a
 * step whose view name is empty.
 */
using System;
using System.Xml;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.CommonTransform
{
    public class View : StepItem
    {
        public string database = "";
        public string schema = "";
        public string view = "";

        public View(Canvas in_canvas, String step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        { }

        public View(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        { }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // The indexer returns null for a missing element, so a saved step lacking any of the
            // three fails here with a NullReferenceException.
            database = stepDetailNode["database"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            view = stepDetailNode["view"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // These element names must match the ones initStepDetail reads back.
            XmlNode step_detail = doc.CreateElement("database"); stepDetailNode.AppendChild(step_detail);
            step_detail.InnerText = database;

            step_detail = doc.CreateElement("schema"); stepDetailNode.AppendChild(step_detail);
            step_detail.InnerText = schema;

            step_detail = doc.CreateElement("view"); stepDetailNode.AppendChild(step_detail);
            step_detail.InnerText = view;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            ViewWindow viewWindow = new ViewWindow(this);
            viewWindow.Owner = getJobWindow();
            viewWindow.ShowDialog();
            if (viewWindow.okPressed == true)
            {
                database = viewWindow.tbDatabase.Text;
                schema = viewWindow.tbSchema.Text;
                view = viewWindow.tbView.Text;
                // The previous output columns are dropped and replaced by the dialog's list, in
                // displayed order.
                outputColumns.Clear();
                foreach (SmartColumn col in viewWindow.listColumns.Items)
                {
                    outputColumns.Add(col.getColumnMeta());
                }
            } //ok pressed
            viewWindow.Close();
        }
        public override void setImage()
        {
            applyStepIcon("View");
        }

        public override bool checkMiddle()
        {
            // Only the view name is required; an empty database or schema still passes.
            if (this.view.Length <= 0)
            {
                this.error("View is missing");
                return false;
            }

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
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }
    }
}
