/*
 * Dialog that edits an equality condition between two column lists. The constructor copies both
 * lists and splits an incoming expression such as (a,b)=(c,d) into one list entry per pair. Add
 * builds new pairs through two ValuePicker dialogs, and getExpression joins the entries back into
 * the same form. okPressed tells the caller whether the dialog ended with Ok.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for PigConditionBuilder.xaml
    /// </summary>
    public partial class PigConditionBuilder : Window
    {
        /// <summary>
        /// Set to true only by Ok with a non-empty list; Cancel resets it to false.
        /// </summary>
        public bool okPressed = false;      
        private List<string> sourceA;
        private List<string> sourceB;

        public PigConditionBuilder(List<string> source_A,List<string> source_B, string expression)
        {
            InitializeComponent();

            // Private copies, so later changes to the caller's lists do not reach the pickers.
            sourceA = new List<string>();
            sourceB = new List<string>();


            foreach (string colA in source_A)
            {
                this.sourceA.Add(colA);
            }

            foreach (string colB in source_B)
            {
                this.sourceB.Add(colB);
            }

            try
            {
                // Needs exactly one '=': (a,b)=(c,d) splits into (a,b) and (c,d), the parentheses
                // are stripped, and the comma-separated sides pair up as a=c and b=d. Another '='
                // count or unequal side lengths loads nothing, and a null expression throws into
                // the catch.
                string[] parts = expression.Split('=');
                if (parts.Length == 2)
                {
                    string valA = parts[0].Replace("(", "").Replace(")", "");
                    valA = valA.Trim();
                    string valB = parts[1].Replace("(", "").Replace(")", "").Trim();

                    string[] valsA = valA.Split(',');
                    string[] valsB = valB.Split(',');

                    if (valsA.Length == valsB.Length)
                    {
                        for (int k = 0; k < valsA.Length; k++)
                        {
                            listConditions.Items.Add(valsA[k].Trim() + "=" + valsB[k].Trim());
                        }

                    }
                   

                }
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Error loading expression data", null, this);
            }
        }

        /// <summary>
        /// Picks a source A column, then a source B column, and adds them as one A=B entry.
        /// Cancelling either picker adds nothing, and both pickers are closed once read.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ValuePicker picker1 = new ValuePicker("Select Source A", "", sourceA);
            picker1.Owner = this;
            picker1.ShowDialog();
            if (picker1.okPressed)
            {
                string valA = picker1.listResults.SelectedValue.ToString();
                ValuePicker picker2 = new ValuePicker("Select Source B", "", sourceB);
                picker2.Owner = this;
                picker2.ShowDialog();
                if (picker2.okPressed)
                {
                    string valB = picker2.listResults.SelectedValue.ToString();
                    listConditions.Items.Add(valA.Trim()+"="+valB.Trim());                   
                }
                picker2.Close();

            }
            picker1.Close();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (listConditions.SelectedIndex >= 0)
            {
                listConditions.Items.RemoveAt(listConditions.SelectedIndex);
                MessageBox.Show("Entry removed");
            }
            else
            {
                MessageBox.Show("Selection is empty");
            }

        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Any answer other than No clears the list.
            if (MessageBox.Show("Clear conditions?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.No)
            {
                listConditions.Items.Clear();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.okPressed = false;
            this.Hide();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // At least one condition is required. Hiding keeps okPressed and getExpression
            // readable by the caller after the dialog.
            if (listConditions.Items.Count > 0)
            {
                this.okPressed = true;
                this.Hide();
            }
            else
            {
                MessageBox.Show("Condition list is empty..", "Error");
            }

        }

        /// <summary>
        /// Splits each entry on '=' and joins the left and right sides separately, so a=c and b=d
        /// give (a,b)=(c,d). An empty list gives ()=().
        /// </summary>
        public string getExpression()
        {
            string exp1 = "";
            string exp2 = "";
            for (int k = 0; k < listConditions.Items.Count; k++)
            {
                string[] values = listConditions.Items.GetItemAt(k).ToString().Split('=');
                if (k == 0)
                {
                    exp1 = values[0].Trim();
                    exp2 = values[1].Trim();
                }
                else
                {
                    exp1 = exp1 + "," + values[0].Trim();
                    exp2 = exp2 + "," + values[1].Trim();
                }
            }
            return "(" + exp1 + ")=(" + exp2+")";
        }
        
    }
}
