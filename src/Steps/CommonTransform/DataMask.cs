/*
 * Configures a masking transform step: it stores a mask function template, a return type and a
 * name suffix, writes them as XML step detail, and lets the user tag columns for masking in a
 * modal dialog. When the user presses OK it rebuilds three column lists. Input columns are copied
 * from the first input arrow. In the transit list, each masked column becomes an expression over
 * its original name. In the output list, each masked column is renamed with the suffix and given
 * the return type. While the function and return type are still null, they fall back to the job's
 * $HASH_TEMPLATE and $HASH_RETURNS configuration arguments.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.CommonTransform
{
    public class DataMask : StepItem
    {
        /// <summary>
        /// Template containing $ARG, which is replaced by the enclosed column name; null until
        /// loaded from XML or defaulted from configuration.
        /// </summary>
        public string maskFunction;
        public string returnType;
        /// <summary>
        /// Appended to each masked column's name in the output list; it starts empty rather than
        /// null, so it is never defaulted from configuration.
        /// </summary>
        public string postFix = "";

        public DataMask(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public DataMask(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // A missing element throws when .InnerText is read; the catch keeps any fields
                // already assigned and the method still returns true, so null fields get their
                // defaults later in updateStepDetail or showInterface.
                maskFunction = stepDetailNode["maskFunction"].InnerText;
                returnType = stepDetailNode["returnType"].InnerText;
                postFix = stepDetailNode["postFix"].InnerText;
                return true;
            }
            catch
            {

            }
            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Defaults are applied here as well, so a step saved without ever opening the dialog
            // still writes a non-null function and return type.
            if (maskFunction == null)
            {
                maskFunction = getJobWindow().configArg.getArgValue("$HASH_TEMPLATE");
            }

            if (returnType == null)
            {
                returnType = getJobWindow().configArg.getArgValue("$HASH_RETURNS");
            }

            stepDetailNode.AppendChild(doc.CreateElement("maskFunction")).InnerText = maskFunction;
            stepDetailNode.AppendChild(doc.CreateElement("returnType")).InnerText = returnType;
            stepDetailNode.AppendChild(doc.CreateElement("postFix")).InnerText = postFix;
        }

        public override void showInterface(object sender, EventArgs e)
        {
            if (maskFunction == null)
            {
                maskFunction = getJobWindow().configArg.getArgValue("$HASH_TEMPLATE");
            }

            if (returnType == null)
            {
                returnType = getJobWindow().configArg.getArgValue("$HASH_RETURNS");
            }

            if (getArrowInput1().Count < 1)
            {
                MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }

            // On first open the transit list is seeded from the input, so the dialog has columns
            // to show.
            if (transitColumns.Count == 0)
            {
                copyInputToTransit();
            }

            DataMaskWindow window = new DataMaskWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                maskFunction = window.tbMaskFunction.Text.Trim();
                returnType = window.tbReturnType.Text.Trim();
                postFix = window.tbPostFix.Text.Trim();

                // Input columns are re-copied from the arrow with isExpression cleared, so they
                // describe plain incoming columns.
                inputColumns.Clear();
                foreach (ColumnMeta ci in getArrowInput1())
                {
                    ci.isExpression = false;
                    inputColumns.Add(ci.clone());
                }

                transitColumns.Clear();
                foreach (SmartColumn s in window.container.lbColumns)
                {
                    ColumnMeta ci = s.getColumnMeta();
                    if (ci.hasCTag("mask"))
                    {
                        ci.isExpression = true;
                        // Example: with maskFunction f($ARG), a double quote as tokenEncloser and
                        // column email, the expression becomes f("email") while the column keeps
                        // the name email.
                        ci.columnExpression = maskFunction.Replace("$ARG", getJobWindow().tokenEncloser + ci.columnName + getJobWindow().tokenEncloser);
                        ci.dataType = returnType;
                    }
                    transitColumns.Add(ci);
                }

                outputColumns.Clear();
                foreach (SmartColumn s in window.container.lbColumns)
                {
                    ColumnMeta ci = s.getColumnMeta();
                    if (ci.hasCTag("mask"))
                    {
                        // The output side refers to the computed value by name: with postFix _m,
                        // email becomes email_m, its expression is just that name, and it is no
                        // longer an expression.
                        ci.columnName = ci.columnName + postFix;
                        ci.columnExpression = ci.columnName;
                        ci.isExpression = false;
                        ci.dataType = returnType;
                    }

                    outputColumns.Add(ci);
                }
            }

            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("DataMask");
        }

        public override bool checkMiddle()
        {
            // Validation requires at least one transit column.
            if (transitColumns.Count == 0)
            {
                error("No expressions on DataMask step");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The step takes one input arrow on input 1 only and produces output.
        /// </summary>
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
