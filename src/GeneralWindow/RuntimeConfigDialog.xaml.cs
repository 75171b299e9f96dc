/*
 * Shows a dialog where the user picks a run mode (default or a cache limit), a target server, and
 * optional timestamp overrides for a fixed set of run variables. Overrides live in an observable
 * collection of OverrideRow items bound to the grid, and typing a value ticks its row. Run
 * validates the cache limit and every ticked override, then records the server, sets okPressed and
 * hides the window. Hiding rather than closing leaves okPressed, serverName and getOverrides
 * readable afterwards. Cancel only clears okPressed and hides.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{

    /// <summary>
    /// One grid row per overridable variable. Change notifications let the grid's checkbox follow
    /// when Value ticks the row on its own.
    /// </summary>
    public class OverrideRow : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so a subscriber leaving between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        void raise(string p) { var h = PropertyChanged; if (h != null) h(this, new System.ComponentModel.PropertyChangedEventArgs(p)); }
        bool selected;
        private string value = "";
        /// <summary>
        /// Raises a notification only on an actual change, so setting the same state again is
        /// silent.
        /// </summary>
        public bool Selected { get { return selected; } set { if (selected != value) { selected = value; raise("Selected"); } } }
        public string Name { get; set; }
        public string Value
        {
            get { return value; }
            // Inside this setter, `value` is the incoming text and `this.value` is the field. A
            // non-blank value ticks the row. Blanking it does not untick, so a cleared row stays
            // ticked and Run will then reject it as empty.
            set { if (this.value == value) return; this.value = value; raise("Value"); if (!string.IsNullOrWhiteSpace(value) && !selected) Selected = true; }
        }
    }

    /// <summary>
    /// Interaction logic for RuntimeConfigDialog.xaml
    /// </summary>
    public partial class RuntimeConfigDialog : Window
    {
        /// <summary>
        /// Becomes true only on a Run that passes every check. A failed check or Cancel leaves it
        /// false.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Kept as the result when the server combo has no selection, for example if the server
        /// list failed to load.
        /// </summary>
        public string serverName = "master";

        public RuntimeConfigDialog()
        {
            InitializeComponent();
            // Brings the cache box and the labels into line with whichever radio button starts
            // checked.
            rb_Click(new object(), new RoutedEventArgs());
        }

        private readonly System.Collections.ObjectModel.ObservableCollection<OverrideRow> overrideRows = new ObservableCollection<OverrideRow>();

        /// <summary>
        /// The grid gets one row per name, in this order. The names are unique, so keys in
        /// getOverrides cannot collide.
        /// </summary>
        private static readonly string[] OVERRIDABLE =
        {
            "$BATCH_START_DATA_VALIDITY_TIMESTAMP",
            "$BATCH_END_DATA_VALIDITY_TIMESTAMP",
            "$BATCH_DATA_VALIDITY_PERIOD",
            "$BATCH_LAST_SUCCESS_RUN_TS",
            "$JOB_LAST_SUCCESS_RUN_TS",
            "$BATCH_CUTOFF_HOUR_START_TS",    "$BATCH_CUTOFF_DAY_START_TS",     "$BATCH_CUTOFF_WEEK_START_TS",
            "$BATCH_CUTOFF_MONTH_START_TS",   "$BATCH_CUTOFF_QUARTER_START_TS", "$BATCH_CUTOFF_YEAR_START_TS",
            "$JOB_CUTOFF_HOUR_START_TS",      "$JOB_CUTOFF_DAY_START_TS",       "$JOB_CUTOFF_WEEK_START_TS",
            "$JOB_CUTOFF_MONTH_START_TS",     "$JOB_CUTOFF_QUARTER_START_TS",   "$JOB_CUTOFF_YEAR_START_TS",
        };

        /// <summary>
        /// Parsing tries each format exactly. "2026-01-15 09:30:00.25" passes through the second
        /// format, while "2026-01-15T09:30:00" fails both because of the T.
        /// </summary>
        private static readonly string[] TIMESTAMP_FORMATS =
        {
            "yyyy-MM-dd HH:mm:ss",
            "yyyy-MM-dd HH:mm:ss.FFFFFFF",
        };

        /// <summary>
        /// Commits a pending cell/row edit. Called before we read the grid values, so a checkbox ticked by
        /// keyboard/spacebar or a value typed without Enter always actually reach the run.
        /// </summary>
        private void commitGridEdits()
        {
            // Commits the cell before the row so the cell's pending value lands in the row.
            // Failures are ignored, and reading goes on with whatever the rows already hold.
            try { dgOverrides.CommitEdit(DataGridEditingUnit.Cell, true); dgOverrides.CommitEdit(DataGridEditingUnit.Row, true); } catch { }
        }

        private static bool isValidTimestamp(string v)
        {
            if (string.IsNullOrWhiteSpace(v)) return false;
            return DateTime.TryParseExact(v.Trim(), TIMESTAMP_FORMATS,
                                          CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        public bool hasOverrides()
        {
            if (cbOverride.IsChecked != true) return false;
            // Builds the full dictionary only to count it, which also commits pending grid edits.
            return getOverrides().Count > 0;
        }

        public Dictionary<string, string> getOverrides()
        {
            var o = new Dictionary<string, string>();
            // With the override box unticked, the result is empty whatever the rows hold.
            if (cbOverride.IsChecked != true) return o;
            commitGridEdits();
            foreach (var r in overrideRows)
                if (r.Selected && !string.IsNullOrWhiteSpace(r.Value)) o[r.Name] = r.Value.Trim();
            return o;
        }

        private void cbOverride_Click(object sender, RoutedEventArgs e)
        {
            dgOverrides.IsEnabled = (cbOverride.IsChecked == true);
        }

        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // The run mode is checked before any override. The first ticked row that is blank or
            // badly formed shows a warning and returns, so nothing is recorded and the window
            // stays open.
            if(check())
            {
                if (cbOverride.IsChecked == true)
                {
                    commitGridEdits();
                    foreach (var r in overrideRows)
                    {
                        if (!r.Selected) continue;
                        if (string.IsNullOrWhiteSpace(r.Value))
                        {
                            MessageBox.Show(r.Name + " is ticked but has no value.\n\nEither give it a timestamp (yyyy-MM-dd HH:mm:ss) or untick it.",
                                            "Run Variable Overrides", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        if (!isValidTimestamp(r.Value))
                        {
                            MessageBox.Show(r.Name + " is not a valid timestamp:\n\n        " + r.Value.Trim()
                                            + "\n\nUse yyyy-MM-dd HH:mm:ss, for example 2026-01-15 09:30:00.\n"
                                            + "The value is passed to the engine exactly as written, so it has to be right here.",
                                            "Run Variable Overrides", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                    }
                }
                // Keeps the "master" default when nothing is selected.
                if (cbServerName.SelectedIndex >= 0) serverName = cbServerName.SelectedValue.ToString();
                this.okPressed = true;
                this.Hide();
                return;
            }
            else
            {
                // The cache message is shown only in cache mode. When neither radio is checked,
                // check fails without any message.
                if (rbCache.IsChecked == true)
                    MessageBox.Show("Invalid cache limit provided..");
            }
            okPressed = false;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            this.Hide();
        }

        private void rb_Click(object sender, RoutedEventArgs e)
        {
            // The cache box and its label are enabled only in cache mode, and the default label
            // only otherwise.
            if (rbCache.IsChecked == true)
            {
                tbCache.IsEnabled = true;
                tbDefaultLabel.IsEnabled = false;
                tbCacheLabel.IsEnabled = true;
            }
            else
            {
                tbCache.IsEnabled = false;
                tbDefaultLabel.IsEnabled = true;
                tbCacheLabel.IsEnabled = false;
            }
        }

        //Validate values
        private bool check()
        {
            // Default mode needs no input.
            if (rbDefault.IsChecked == true) return true;            
            
            try
            {
                if (rbCache.IsChecked == true)
                {
                    // The cache text only has to parse as an int. "12a" throws a FormatException
                    // and "99999999999" throws an OverflowException; both are caught and give
                    // false.
                    int.Parse(tbCache.Text);
                    return true;
                }
            }
            catch
            { }

            return false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The server list is rebuilt on each load with "master" preselected. A failure is
                // swallowed and leaves the combo empty.
                cbServerName.Items.Clear();
                foreach (var s in GlobalVariables.getMaestroServers())
                    cbServerName.Items.Add(s);
                GlobalVariables.selectComboValue(cbServerName, "master");
            }
            catch
            {

            }

            try
            {
                // The rows are recreated blank on each load, so values from an earlier showing are
                // discarded.
                overrideRows.Clear();
                foreach (var name in OVERRIDABLE)
                    overrideRows.Add(new OverrideRow { Selected = false, Name = name, Value = "" });
                dgOverrides.ItemsSource = overrideRows;
                // The grid is enabled only when the override box is ticked, matching
                // cbOverride_Click.
                dgOverrides.IsEnabled = (cbOverride.IsChecked == true);
            }
            catch
            { }
        }
    }
}
