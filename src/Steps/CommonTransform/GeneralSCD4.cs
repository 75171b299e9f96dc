/*
 * Adds a second target, the "current" table, on top of the SCD2 step, described by catalog,
 * schema, table and a full-rebuild flag. initStepDetail and updateStepDetail run the base SCD2
 * handling first and then read or append these four elements, so in the XML they follow the SCD2
 * ones. The editor runs the base SCD2 dialog first. It opens the current-table dialog only if that
 * left columns and a table set, and on OK copies the dialog fields back and renames the step.
 * checkMiddle adds one rule: a current table name must be present.
 */
using System;
using System.Windows;
using System.Xml;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.CommonTransform
{
    public class GeneralSCD4 : GeneralSCD2
    {
        public String currentCatalog = "";
        public String currentSchema = "";
        public String currentTable = "";
        /// <summary>
        /// Kept as the text "True" or "False" rather than a bool; it is written to the XML
        /// unchanged and is set from the dialog checkbox.
        /// </summary>
        public String rebuildCurrentFull = "False";

        public GeneralSCD4(System.Windows.Controls.Canvas in_canvas, String step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public GeneralSCD4(System.Windows.Controls.Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            // If the base fails, the method returns before the four fields below are read, so they
            // keep their earlier values.
            if (!base.initStepDetail(stepDetailNode))
                return false;
            // A missing element makes the indexer return null and InnerText throw; the catch then
            // applies the default, so step XML without these elements still loads.
            try { currentCatalog = stepDetailNode["currentCatalog"].InnerText; } catch (Exception) { currentCatalog = ""; }
            try { currentSchema = stepDetailNode["currentSchema"].InnerText; } catch (Exception) { currentSchema = ""; }
            try { currentTable = stepDetailNode["currentTable"].InnerText; } catch (Exception) { currentTable = ""; }
            try { rebuildCurrentFull = stepDetailNode["rebuildCurrentFull"].InnerText; } catch (Exception) { rebuildCurrentFull = "False"; }
            return true;

        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // The base writes its children first; these four elements are appended after them.
            base.updateStepDetail(ref doc, ref stepDetailNode);
            XmlNode curNode = doc.CreateElement("currentCatalog");
            curNode.InnerText = currentCatalog;
            stepDetailNode.AppendChild(curNode);

            XmlNode curSchemaNode = doc.CreateElement("currentSchema");
            curSchemaNode.InnerText = currentSchema;
            stepDetailNode.AppendChild(curSchemaNode);

            XmlNode curTableNode = doc.CreateElement("currentTable");
            curTableNode.InnerText = currentTable;
            stepDetailNode.AppendChild(curTableNode);

            XmlNode rebuildNode = doc.CreateElement("rebuildCurrentFull");
            rebuildNode.InnerText = rebuildCurrentFull;
            stepDetailNode.AppendChild(rebuildNode);
        }

        public override void showInterface(Object sender, EventArgs e)
        {
            // Without input metadata neither dialog is shown.
            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            base.showInterface(sender, e);

            // Stops when the base dialog left no SCD columns or no table, so a current table is
            // only chosen on top of a configured SCD2 target.
            if ((scdColumns == null) || scdColumns.Count == 0 || scdTable.Length == 0)
                return;

            Scd4CurrentWindow win = new Scd4CurrentWindow(this);
            win.Owner = getOwner();
            win.ShowDialog();

            if (win.okPressed)
            {
                currentCatalog = win.tbCatalog.Text;
                currentSchema = win.tbSchema.Text;
                currentTable = win.tbTable.Text;
                rebuildCurrentFull = (win.checkFullRebuild.IsChecked == true) ? "True" : "False";
                // For example, scdTable "DIM_CUST" and current table "CUR_CUST" give the step name
                // "DIM_CUST+CUR_CUST".
                setStepName(scdTable + "+" + currentTable);
            }
            win.Close();
        }

        public override void setImage()
        {
            applyStepIcon("scd4");
        }

        public override bool checkMiddle()
        {
            if (!base.checkMiddle())
                return false;
            // Only the table name is required; catalog and schema may stay empty.
            if (currentTable.Length == 0)
            {
                error("SCD4: current table is not set..");
                return false;
            }
            return true;
        }
    }
}
