/*
 * Edits an export step that writes its incoming columns to a file path in csv or parquet format.
 * ExportDataFrame.showInterface copies the upstream columns into inputColumns and, on first use,
 * into transitColumns, then opens the ExportData window modally. The window lists transitColumns
 * and can reload them from the input. On Save it only hides itself, so showInterface can still
 * read the path, column list and format before closing it. The step's fields are saved to and
 * restored from child elements of the step detail XML node.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;

namespace BRALEVAN.Steps.Spark
{
    /// <summary>
    /// Interaction logic for ExportData.xaml
    /// </summary>
    public partial class ExportData : System.Windows.Window
    {
        /// <summary>
        /// Column list shown in the dialog; showInterface reads its lbColumns after the dialog
        /// returns, so it has to stay public.
        /// </summary>
        public ColumnContainer container;
        ExportDataFrame step;
        /// <summary>
        /// Set true only by a successful Save; the caller checks it after ShowDialog returns to
        /// decide whether to copy values back into the step.
        /// </summary>
        public bool okPressed;
        public ExportData(ExportDataFrame step_input)
        {
            InitializeComponent();
            step = step_input;
            container = new ColumnContainer();
            anotherGrid.Children.Add(container);
            container.Margin = new System.Windows.Thickness(0, 0, 0, 0);
            cbFileFormat.Items.Add("csv");
            cbFileFormat.Items.Add("parquet");
            // Index 1 is parquet, the default; selectComboValue then switches to the step's saved
            // format when it matches an item.
            cbFileFormat.SelectedIndex = 1;
            GlobalVariables.selectComboValue(cbFileFormat, step.format);
            container.btnRefresh.Click += btnRefresh_Click;
        }

        /// <summary>
        /// Replaces the listed columns with the current upstream columns and discards any edits; if
        /// reading the input fails, the list stays empty.
        /// </summary>
        private void btnRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            container.lbColumns.Clear();
            try
            {
                foreach (ColumnMeta ii in step.getArrowInput1())
                {
                    container.lbColumns.Add(ii.getSmartColumn());
                }
            }
            catch { }
            container.showOptions(this);
        }

        /// <summary>
        /// Fills the list from transitColumns, the columns kept from the last Save, rather than
        /// from the upstream input.
        /// </summary>
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            container.clear();
            foreach (ColumnMeta ii in step.transitColumns)
            {
                container.add(ii.getSmartColumn());
            }
            try
            {
                tbTargetPath.Text = step.object_path;
            }
            catch
            {
            }
            container.showOptions(this);
            // A saved path shorter than five characters after trimming, such as an empty one, is
            // replaced by the template path. Its <folder_name> part makes btnSave_Click refuse the
            // path until the user edits it.
            if (tbTargetPath.Text.Trim().Length < 5)
            {
                tbTargetPath.Text = "$MAESTRO_ENGINE_HOME/transient/exports/<folder_name>";
            }

        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (tbTargetPath.Text.Length == 0 || tbTargetPath.Text.Contains("<folder_name>"))
            {
                System.Windows.MessageBox.Show("Please input folder name");
                return;
            }
            okPressed = true;
            // Hide rather than Close keeps the window's controls readable by showInterface, which
            // closes the window afterwards.
            this.Hide();
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            okPressed = false;
            this.Hide();
        }
    }

    public class ExportDataFrame : StepItem
    {

        public string connection = "";
        public string object_path = "";
        public string mode = "refresh";
        public string format = "parquet";
        public ExportDataFrame(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
        }

        public ExportDataFrame(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
        }
        /// <summary>
        /// Reads the four settings by element name. A missing element throws inside the try, so the
        /// fields before it keep their loaded values and the rest keep their defaults. Returns true
        /// even then.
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
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// Appends one element per field to stepDetailNode, using the same names that
        /// initStepDetail looks up.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                (stepDetailNode.AppendChild(doc.CreateElement("connection")) as XmlElement).InnerText = connection;
                (stepDetailNode.AppendChild(doc.CreateElement("object_path")) as XmlElement).InnerText = object_path;
                (stepDetailNode.AppendChild(doc.CreateElement("mode")) as XmlElement).InnerText = mode;
                (stepDetailNode.AppendChild(doc.CreateElement("format")) as XmlElement).InnerText = format;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Needs at least one upstream column. transitColumns is seeded from the input only when it
        /// is empty, so a saved selection survives reopening. On OK the list is rebuilt from the
        /// dialog, the path is trimmed and connection is fixed to None.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            if (getArrowInput1().Count < 1)
            {
                System.Windows.MessageBox.Show("Step requires input meta-data..", "Error");
                return;
            }
            inputColumns.Clear();
            foreach (ColumnMeta ii in getArrowInput1())
            {
                inputColumns.Add(ii.clone());
            }
            if (transitColumns.Count == 0)
            {
                foreach (ColumnMeta ii in getArrowInput1())
                {
                    transitColumns.Add(ii.clone());
                }
            }
            ExportData w = new ExportData(this);
            w.Owner = getOwner();
            w.ShowDialog();
            if (w.okPressed)
            {
                connection = "None";
                object_path = w.tbTargetPath.Text.Trim();
                transitColumns.Clear();
                foreach (SmartColumn ii in w.container.lbColumns)
                {
                    transitColumns.Add(ii.getColumnMeta());
                    if (ii.getColumnMeta().isKey)
                    {
                        System.Windows.MessageBox.Show("Key Saved: " + ii.getColumnMeta().columnName);
                    }
                }
                format = GlobalVariables.getSelectedComboValue(w.cbFileFormat);
            }
            w.Close();
        }
        public override void setImage()
        {
            applyStepIcon("export");
        }
        public override bool checkMiddle()
        {
            return true;
        }

        /// <summary>
        /// Passes only after showInterface has filled inputColumns from an upstream step.
        /// </summary>
        public override bool checkLeft()
        {
            if (inputColumns.Count > 0)
            {
                return true;
            }
            return false;
        }

        public override bool checkRight()
        {
            return true;
        }

        public override bool isOutputStep()
        {
            return false;
        }

        /// <summary>
        /// Takes one upstream input and is not treated as an output step.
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
