/*
 * Provides the dialog for a Minus step: it lists the incoming steps as source-A choices, shows
 * their columns, and edits the output column list. OK is accepted only when there are output
 * columns, a source A is chosen and the step's isSameInput check passes. Otherwise the output
 * columns are pushed to every incoming arrow, their designers open, and the source lists are
 * rebuilt. The window hides instead of closing, so Minus.showInterface can still read okPressed,
 * cbSourceA and listOutput afterwards.
 */
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for MinusWindow.xaml
    /// </summary>
    public partial class MinusWindow : Window
    {
        Minus step;
        public bool okPressed = false;
        /// <summary>
        /// Holds entries in the form "$&lt;stepID&gt;.&lt;column&gt;", one per column of each
        /// incoming arrow, and is bound to listSources.
        /// </summary>
        public ObservableCollection<string> lstInputSources; 
        
  
        public MinusWindow(Minus stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            lstInputSources = new ObservableCollection < string>();
            step = stepItem;
            List<StepArrow> inputs = stepItem.getSourceArrows();
            //Only show input source if there are more than one input
            if (inputs.Count >= 2)
            {
                // Combo entries take the form "$<stepID>. (<step name>)"; Minus stores the
                // selected entry as sourceA.
                foreach (StepArrow input in inputs)
                {
                    cbSourceA.Items.Add("$" + input.stepID.ToString() + ". (" + input.sourceItem.getStepName() + ")");
                    foreach (ColumnMeta obj in input.getMetaData())
                    {
                        lstInputSources.Add("$" + input.stepID.ToString() + "." + obj.columnName);
                    }
                }
                listSources.ItemsSource = lstInputSources;

             }

            // A step with no saved output columns starts from the distinct input columns;
            // otherwise its saved output columns are shown.
            if (step.outputColumns.Count == 0)
            {
                listOutput.Items.Clear();
                foreach (ColumnMeta obj in step.getDistinctInputColumns())
                {
                    listOutput.Items.Add(obj.getSmartColumn());
                }
            }
            else
            {
                foreach (ColumnMeta obj in step.outputColumns)
                {
                    listOutput.Items.Add(obj.getSmartColumn());
                }
            }
       

            // Reselects the saved sourceA among the combo entries just added.
            GlobalVariables.selectComboValue(cbSourceA, step.sourceA);

        }

    
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (listOutput.SelectedIndex >= 0)
            {
                listOutput.Items.RemoveAt(listOutput.SelectedIndex);
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (listOutput.Items.Count == 0)
            {
                MessageBox.Show("No output");
                return;
            }
            if (cbSourceA.SelectedIndex < 0)
            {
                MessageBox.Show("Please select sourceA");
                return;
            }

            // When the inputs do not match, the window stays open so the user can finish the
            // mapping and press OK again.
            if (step.isSameInput())
            {
                okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("Column names input are not matching, additional mapping is required.\n\nMetadata will be pushed to mapper.", "", MessageBoxButton.OK, MessageBoxImage.Information);
                pushToSources();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }



       
        /// <summary>
        /// Discards edits to the output list and reloads the distinct input columns.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            if (sender == btnRefresh)
            {
                listOutput.Items.Clear();
                foreach (ColumnMeta obj in step.getDistinctInputColumns())
                {
                    listOutput.Items.Add(obj.getSmartColumn());
                }
            }
        }
        private void listOutput_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                btnDelete_Click(sender, e);
            }
        }
   
        /// <summary>
        /// Unlike the constructor, this lists sources even when there is only one incoming arrow.
        /// Clearing the combo drops its selection, so source A must be chosen again before OK.
        /// </summary>
        void refreshInput()
        {
              //Remove input Items
                cbSourceA.Items.Clear();
                lstInputSources.Clear();

                foreach (StepArrow sa in step.getSourceArrows())
                {
                    //Limit what can be SOURCE A
                    cbSourceA.Items.Add("$" + sa.stepID.ToString() + ". (" + sa.sourceItem.getStepName() + ")");
                    foreach (ColumnMeta obj in sa.getMetaData())
                    {
                        lstInputSources.Add("$" + sa.stepID.ToString() + "." + obj.columnName);
                    }
                }
                listSources.ItemsSource = lstInputSources;
        }
        /// <summary>
        /// Replaces each incoming arrow's output columns with the current output list and shows
        /// that arrow's designer with this window as owner. Afterwards the source lists are rebuilt
        /// from the arrows' new metadata, and copyArrowToInput is called on the step.
        /// </summary>
        void pushToSources()
        {
            foreach (StepArrow sa in step.getSourceArrows())
            {
                    sa.outputColumns.Clear();
                    foreach (SmartColumn sc in listOutput.Items)
                    {
                        sa.outputColumns.Add(sc.getColumnMeta());
                    }                   
                    sa.showDesigner(this);
            }
            refreshInput();            
            step.copyArrowToInput();
        }


        private void btnPushColumns_Click(object sender, RoutedEventArgs e)
        {         
            pushToSources();
        }
    }
}
