/*
 * Pipeline step that applies a feature transformation chosen from the database, holding its name,
 * type, and comma-joined input and output columns as strings. The four fields are saved to and
 * loaded from the step's XML detail node under matching element names. showInterface copies arrow
 * columns into the input, opens MLPolyFeatureEngineerWindow, and on OK rebuilds the strings from
 * the window's lists and appends the derived output columns to outputColumns.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Xml;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Spark
{
    public class MLPolyFeatureEngineer : StepItem
    {
        public string transName = "";
        public string transType = "";
        public string transInput = "";
        public string transOutput = "";

        public MLPolyFeatureEngineer(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public MLPolyFeatureEngineer(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {
        }

        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                // A missing element makes the indexer return null and the InnerText access throw;
                // fields read before it keep the loaded values, the rest keep their current ones,
                // and true is still returned.
                transName = stepDetailNode["transName"].InnerText;
                transType = stepDetailNode["transType"].InnerText;
                transInput = stepDetailNode["transInput"].InnerText;
                transOutput = stepDetailNode["transOutput"].InnerText;
            }
            catch { }

            return true;
        }

        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                // Element names here must match those read in initStepDetail for a saved step to
                // reload.
                stepDetailNode.AppendChild((XmlNode)doc.CreateElement("transName")).InnerText = transName;
                stepDetailNode.AppendChild((XmlNode)doc.CreateElement("transType")).InnerText = transType;
                stepDetailNode.AppendChild((XmlNode)doc.CreateElement("transInput")).InnerText = transInput;
                stepDetailNode.AppendChild((XmlNode)doc.CreateElement("transOutput")).InnerText = transOutput;
            }
            catch { }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Runs before the window opens because the window reads step.inputColumns to fill its
            // available list.
            copyArrowToInput();
            MLPolyFeatureEngineerWindow window = new MLPolyFeatureEngineerWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                transName = GlobalVariables.getSelectedComboValue(window.tbTransName);
                transType = GlobalVariables.getSelectedComboValue(window.tbTransType);

                transInput = "";
                transOutput = "";

                // Items are joined with commas, e.g. "a [int]" and "b [double]" give "a [int],b
                // [double]"; the window's constructor splits the same string back.
                foreach (string str in window.listInputColumns.Items)
                {
                    if (transInput.Length == 0)
                    {
                        transInput = str;
                    }
                    else
                    {
                        transInput = transInput + "," + str;
                    }
                }

                // Output columns are rebuilt only on OK; cancel leaves outputColumns as they were.
                copyInputToOutput();
                foreach (string str in window.listOutputColumns.Items)
                {
                    if (transOutput.Length == 0)
                    {
                        transOutput = str;
                    }
                    else
                    {
                        transOutput = transOutput + "," + str;
                    }

                    // Items have the form "name [type]" from resetOutput, so "price_scaled7
                    // [double]" gives name price_scaled7 and, after the brackets are stripped,
                    // type double.
                    string[] values = str.Split(' ');
                    ColumnMeta cMeta = new ColumnMeta(values[0].Trim(), values[1].Replace("[", "").Replace("]", "").Trim());
                    outputColumns.Add(cMeta);
                }
            }

            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon("MLPolyFeatureEngineer");
        }

        public override bool checkMiddle()
        {
            return true;
        }

        public override bool isOutputStep()
        {
            return true;
        }

        /// <summary>
        /// Reports support for the first input slot only, not a second or multiple inputs.
        /// </summary>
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
