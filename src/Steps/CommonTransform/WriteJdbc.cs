using System;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Writes the rows of its single input into a table over a JDBC connection. Settings are kept
    /// as strings, except the truncate flag, so they round-trip through the step XML unchanged.
    /// </summary>
    public class WriteJdbc : StepItem
    {
        //xml attribute
        public string connection = "";
        public string catalog = "";
        public string schema = "";
        public string table = "";
        public bool isTruncate = false;
        public string batchSize = "1000";
        public string verboseCount = "10000";
        /// <summary>
        /// Empty or one character; WriteJdbcWindow refuses anything longer.
        /// </summary>
        public string quoteChar = "\"";

        public WriteJdbc(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public WriteJdbc(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        /// <summary>
        /// Every child element must exist: a missing one throws on InnerText, so this must read the
        /// same names updateStepDetail writes.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            connection = stepDetailNode["connection"].InnerText;
            catalog = stepDetailNode["catalog"].InnerText;
            schema = stepDetailNode["schema"].InnerText;
            table = stepDetailNode["table"].InnerText;
            isTruncate = GlobalVariables.isTrue(stepDetailNode["isTruncate"].InnerText);
            batchSize = stepDetailNode["batchSize"].InnerText;
            verboseCount = stepDetailNode["verboseCount"].InnerText;
            quoteChar = stepDetailNode["quoteChar"].InnerText;
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("connection")).InnerText = connection;
            stepDetailNode.AppendChild(doc.CreateElement("catalog")).InnerText = catalog;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = schema;
            stepDetailNode.AppendChild(doc.CreateElement("table")).InnerText = table;
            stepDetailNode.AppendChild(doc.CreateElement("isTruncate")).InnerText = isTruncate.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("batchSize")).InnerText = batchSize;
            stepDetailNode.AppendChild(doc.CreateElement("verboseCount")).InnerText = verboseCount;
            stepDetailNode.AppendChild(doc.CreateElement("quoteChar")).InnerText = quoteChar;
        }

        /// <summary>
        /// Fields change only when Save was pressed; the window is hidden, not closed, so its
        /// controls can still be read here.
        /// </summary>
        public override void showInterface(Object sender, EventArgs e)
        {
            // The editor also opens straight after linking, without showInterfacePre.
            copyArrowToInput();
            WriteJdbcWindow window = new WriteJdbcWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                connection = GlobalVariables.getSelectedComboValue(window.cbConnection);
                catalog = window.tbCatalog.Text.Trim();
                schema = window.tbSchema.Text.Trim();
                table = window.tbTable.Text.Trim();
                isTruncate = window.checkTruncate.IsChecked.GetValueOrDefault();
                // Both combo boxes are editable, so the typed text is the value.
                batchSize = window.cbBatchSize.Text.Trim();
                verboseCount = window.cbVerbose.Text.Trim();
                quoteChar = window.tbQuoteChar.Text;

                // The table receives the input columns as they are.
                copyInputToTransit();

                // The step name follows the target table, e.g. "TGT.ORDERS".
                setStepName("TGT." + table);
            }
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon(this.stepType);
        }

        public override bool checkMiddle()
        {
            // Reports missing settings through error but still returns true.
            if (GlobalVariables.isNullOrEmpty(connection) || GlobalVariables.isNullOrEmpty(table)) { error("Missing connection or table"); }
            return true;
        }

        public override bool isOutputStep()
        {
            return false;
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
