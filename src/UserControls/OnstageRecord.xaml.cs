/*
 * Edits the mapping of one source object to a target: static filter, calculated alias and
 * expression, key columns and one watermark column. Both constructors turn the slash-separated
 * source path into a group header. Picking from the key or watermark combos writes into the text
 * boxes, and each pick runs check, which colours the control red with a tooltip reason or clears
 * it. getDataObjectPath uses the first three path segments as quoted parts of a dotted name.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Data.Common;
using System.Net.WebSockets;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for OnstageRecord.xaml
    /// </summary>
    public partial class OnstageRecord : UserControl
    {
        public string sourceObject = "";
        public string profileName = "";
        /// <summary>
        /// Comma-joined list built by addAttribute; for example adding a and then b gives a,b.
        /// </summary>
        public string originalAttributes = ""; //used to record initial replications mapping selections

        public OnstageRecord(string source_object,string target_object, string static_filter, string calculated_alias, string calculated_expression)
        {
            InitializeComponent();
            sourceObject = source_object;
            try
            {
                // The header is the last path segment, so db/sch/tbl gives tbl. A path with no
                // slash gives an empty header, and any exception in the split leaves the header as
                // it was.
                String[] toks = sourceObject.Split('/');
                if (toks.Length > 1)
                {
                    grpName.Header = toks[toks.Length - 1];
                }
                else
                {
                    grpName.Header = "";
                }
            }
            catch
            { }
            tbTargetObject.Text = target_object;
            // The tooltip starts as the header text, and check later replaces it with an error
            // message or null.
            this.ToolTip = grpName.Header.ToString();
            tbStaticFilter.Text = static_filter;
            tbCalculatedAlias.Text = calculated_alias;
            tbCalculatedExpression.Text = calculated_expression; 
        }

        public void addAttribute(string str)
        {
            if (originalAttributes.Length == 0)
            {
                originalAttributes = str;
            }
            else
            {
                originalAttributes = originalAttributes + ","  + str;
            }
        }

        /// <summary>
        /// Same as the five-argument constructor, except the alias defaults to the literal NULL and
        /// the expression defaults to a cast of $BATCH_RUN_NUMBER.
        /// </summary>
        public OnstageRecord(string source_object, string target_object, string static_filter)
        {
            InitializeComponent();
            sourceObject = source_object;
            try
            {
                String[] toks = sourceObject.Split('/');
                if (toks.Length > 1)
                {
                    grpName.Header = toks[toks.Length - 1];
                }
                else
                {
                    grpName.Header = "";
                }
            }
            catch
            { }
            tbTargetObject.Text = target_object;
            this.ToolTip = grpName.Header.ToString();
            tbStaticFilter.Text = static_filter;
            tbCalculatedAlias.Text = "NULL";
            tbCalculatedExpression.Text = "CAST($BATCH_RUN_NUMBER AS NUMERIC(10,0))";
        }

        /// <summary>
        /// The copy takes its text from the current boxes, not from the constructor arguments, and
        /// carries over the watermark, keys and profileName. The combo items and originalAttributes
        /// are not copied.
        /// </summary>
        public OnstageRecord clone()
        {
            OnstageRecord result = new OnstageRecord(sourceObject, tbTargetObject.Text, tbStaticFilter.Text, tbCalculatedAlias.Text, tbCalculatedExpression.Text);
            result.tbWatermark.Text = tbWatermark.Text;
            result.tbKeys.Text = tbKeys.Text;
            result.profileName = profileName;
            return result;
        }

        public void addKeyColumn(String str)
        {
            if (!GlobalVariables.valueExists(str, cbKeyColumns))
            {
                cbKeyColumns.Items.Add(str);
            }
        }

        public void addWatermarkColumn(String str)
        {
            if (!GlobalVariables.valueExists(str, cbWatermarkColumns))
            {
                cbWatermarkColumns.Items.Add(str);
            }
        }

        private void CbKeyColumns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbKeyColumns.SelectedIndex >= 0)
            {
                String column = GlobalVariables.getSelectedComboValue(cbKeyColumns);
                // The check is a case-insensitive substring test, so with keys ORDER_ID a pick of
                // ID is skipped because it is already contained.
                if (!tbKeys.Text.ToLower().Contains(column.ToLower()))
                {
                    if (tbKeys.Text.Trim().Length == 0)
                    {
                        tbKeys.Text = column;
                    }
                    else
                    {
                        tbKeys.Text = tbKeys.Text + "/" + column;
                    }
                }

                // Resetting the index lets the same item be picked again. It also raises this
                // handler a second time with index -1, which skips the block and only reruns
                // check.
                cbKeyColumns.SelectedIndex = -1;
            }
            check();
        }

        private void CbWMColumns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbWatermarkColumns.SelectedIndex >= 0)
            {
                String column = GlobalVariables.getSelectedComboValue(cbWatermarkColumns);
                if (!tbWatermark.Text.ToLower().Contains(column.ToLower()))
                {
                    // The watermark is replaced rather than appended, so a pick through this combo
                    // leaves exactly one column.
                    tbWatermark.Text = column;
                }

                cbWatermarkColumns.SelectedIndex = -1;
            }
            check();
        }

        public Boolean check()
        {
            if (tbWatermark.Text.Split('/').Length == 0 || tbWatermark.Text.Trim().Length == 0)
            {
                return mark("No watermark column..");
            }

            // Several slash-separated watermark columns need key text longer than one trimmed
            // character.
            if (tbWatermark.Text.Split('/').Length > 1 && tbKeys.Text.Trim().Length <= 1)
            {
                return mark("Key column(s) required for multiple watermark column");
            }
 
            return unmark();
        }

        private Boolean mark(String message)
        {
            this.ToolTip = message;
            this.Background = Brushes.Red;
            return false;
        }

        private Boolean unmark()
        {
            this.ToolTip = null;
            this.Background = Brushes.Transparent;
            return true;
        }

        private void tbCalculatedAlias_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Setting Text moves the caret, so its position is saved and restored around the
            // normalisation done by getProperName.
            int cursorPosition = tbCalculatedAlias.CaretIndex;
            tbCalculatedAlias.Text = GlobalVariables.getProperName(tbCalculatedAlias.Text, false);
            tbCalculatedAlias.CaretIndex = cursorPosition;
        }

        public string getDataObjectPath()
        {
            // The path must have at least three slash-separated segments, or indexing toks[2]
            // throws; any segments after the third are ignored.
            string[] toks = sourceObject.Split('/');
            return GlobalVariables.dq(toks[0]) + "." + GlobalVariables.dq(toks[1]) + "." + GlobalVariables.dq(toks[2]);
        }

    }
}
