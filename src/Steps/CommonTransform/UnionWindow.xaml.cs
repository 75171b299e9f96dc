/*
 * Dialog for a Union step. It lists every source column as '$stepID.column', lets the user shape
 * the output column list, and picks UNION or UNION ALL. The constructor fills the output from the
 * step's saved columns or, when none are saved, from its distinct input columns. OK refuses an
 * empty output. When the inputs differ, OK pushes the output list onto every source arrow instead
 * of closing. Spark jobs are forced to UNION ALL both on the radio click and again at OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO.Compression;
using System.Collections.ObjectModel;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;


namespace BRALEVAN.Steps.CommonTransform
{
    /// <summary>
    /// Interaction logic for UnionWindow.xaml
    /// </summary>
    public partial class UnionWindow : Window
    {
        Union step;
        public bool okPressed = false;
        /// <summary>
        /// A flat list of '$stepID.column' entries across all sources. It is bound to listSources
        /// and filtered through cbSources.
        /// </summary>
        public ObservableCollection<string> lstInputSources;

        public UnionWindow(Union stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);
            lstInputSources = new ObservableCollection<string>();
            step = stepItem;

            List<StepArrow> arrows = stepItem.getSourceArrows();
            // With fewer than two incoming arrows, the source combo and list stay empty here;
            // refreshInput fills them without this check.
            if (arrows.Count >= 2)
            {
                cbSources.Items.Add("ALL");
                foreach (StepArrow arrow in arrows)
                {
                    cbSources.Items.Add("$" + arrow.stepID.ToString() + ". (" + arrow.sourceItem.getStepName() + ")");
                    foreach (ColumnMeta col in arrow.getMetaData())
                    {
                        lstInputSources.Add("$" + arrow.stepID.ToString() + "." + col.columnName);
                    }
                }
                listSources.ItemsSource = lstInputSources;
            }

            // With no saved output columns, the list starts from the distinct input columns;
            // otherwise the saved columns are shown as they stand.
            if (step.outputColumns.Count == 0)
            {
                listOutput.Items.Clear();
                foreach (ColumnMeta col in stepItem.getDistinctInputColumns())
                {
                    listOutput.Items.Add(col.getSmartColumn());
                }
            }
            else
            {
                foreach (ColumnMeta col in step.outputColumns)
                {
                    listOutput.Items.Add(col.getSmartColumn());
                }
            }

            if (step.isUnionAll == true)
            {
                rbUnionAll.IsChecked = true;
                rbUnion.IsChecked = false;
            }
            else
            {
                rbUnionAll.IsChecked = false;
                rbUnion.IsChecked = true;
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (listOutput.SelectedIndex < 0)
            {
                return;
            }
            listOutput.Items.RemoveAt(listOutput.SelectedIndex);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Switches a UNION choice to UNION ALL and does not return, so OK still goes ahead
            // with UNION ALL after the message.
            if (GlobalVariables.match(step.getJobType(), "HADOOP_SPARK") == true)
            {
                if (rbUnion.IsChecked == true)
                {
                    rbUnion.IsChecked = false;
                    rbUnionAll.IsChecked = true;

                    MessageBox.Show("Union is not supported for spark jobs, please use dedupe step chained with output of this step", "Information");
                }
            }

            if (listOutput.Items.Count == 0)
            {
                MessageBox.Show("No output");
                return;
            }
            

            // Unequal inputs do not close the dialog: the output list is pushed onto the sources
            // and the user has to press OK again.
            if (step.isSameInput() == false)
            {
                MessageBox.Show("Input columns are not same, data will be pushed back to source", "Info");
                pushToSources();
                return;
            }


            okPressed = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void cbSources_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbSources.SelectedIndex >= 0)
            {
                // Takes the text before the first dot: '$12. (Load)' gives '$12'. 'ALL' has no
                // dot, so it stays 'ALL'.
                String pre = cbSources.SelectedValue.ToString().Split('.')[0];
                if (GlobalVariables.match("all", pre) == true)
                {
                    listSources.ItemsSource = lstInputSources;
                    return;
                }
                // Keeps entries that start with the prefix plus a dot, so '$1' matches '$1.amount'
                // but not '$12.amount'. The query is lazy and re-reads lstInputSources whenever
                // the list enumerates it.
                var v = from a in lstInputSources.Select(s => new { String = s, item_name = s })
                        where a.item_name.ToLower().StartsWith(pre + ".")
                        select a.item_name;
                listSources.ItemsSource = v;
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Discards any edits to the output list and rebuilds it from the step's distinct input
            // columns.
            listOutput.Items.Clear();
            foreach (ColumnMeta col in step.getDistinctInputColumns())
            {
                listOutput.Items.Add(col.getSmartColumn());
            }
        }

        private void listOutput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                btnDelete_Click(sender, e);
            }
        }

        private void refreshInput()
        {
            // Rebuilt from scratch, always with 'ALL' first and with no minimum arrow count.
            cbSources.Items.Clear();
            cbSources.Items.Add("ALL");
            lstInputSources.Clear();
            foreach (StepArrow arrow in step.getSourceArrows())
            {
                cbSources.Items.Add("$" + arrow.stepID.ToString() + ". (" + arrow.sourceItem.getStepName() + ")");
                foreach (ColumnMeta col in arrow.getMetaData())
                {
                    lstInputSources.Add("$" + arrow.stepID.ToString() + "." + col.columnName);
                }
            }
            listSources.ItemsSource = lstInputSources;
        }

        private void pushToSources()
        {
            List<StepArrow> arrows = step.getSourceArrows();
            
            foreach (StepArrow arrow in arrows)
            {
                // Each source arrow's output becomes the same output list, then its designer opens
                // with this dialog as owner, one arrow after another.
                arrow.outputColumns.Clear();
                foreach (SmartColumn col in listOutput.Items)
                {
                    arrow.outputColumns.Add(col.getColumnMeta());
                }
                arrow.showDesigner(this);               
            }
            // The source lists are rebuilt from the arrows only after every arrow has been
            // updated, and copyArrowToInput runs last.
            refreshInput();
            step.copyArrowToInput();
        }

        private void btnPushColumns_Click(object sender, RoutedEventArgs e)
        {
            pushToSources();
        }

        private void rbUnion_Click(object sender, RoutedEventArgs e)
        {
            // Applies the same Spark rule as btnOk_Click, as soon as UNION is clicked.
            if (GlobalVariables.match(step.getJobType(), "HADOOP_SPARK") == true)
            {
                if (rbUnion.IsChecked == true)
                {
                    rbUnion.IsChecked = false;
                    rbUnionAll.IsChecked = true;
                
                    MessageBox.Show("Union is not supported for spark jobs, please use dedupe step chained with output of this step", "Information");
                }
            }           
        }
    }
}
