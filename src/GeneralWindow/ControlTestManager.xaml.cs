/*
 * Shows control test metadata in a grid, lets the user filter it by name, and creates or edits
 * tests through a modal editor; when opened with a test id it also works as a picker. Construction
 * loads the onstage connections once and the test rows under a busy cursor, then preselects the
 * given id. After the editor reports a save, the rows are reloaded and the previous selection is
 * restored by id. In select mode OK and Cancel hide the window instead of closing it, so the
 * caller can still read okPressed and SelectedRow afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class ControlTestManager : Window
    {
        /// <summary>
        /// Backs the grid; a refresh clears and refills this same instance, so the grid binding and
        /// the filter on its default view stay attached.
        /// </summary>
        ObservableCollection<ControlTestListRow> rows = new ObservableCollection<ControlTestListRow>();
        /// <summary>
        /// Fetched once at construction and passed to every editor window opened from here.
        /// </summary>
        List<OnstageControl> onstageConnectionsList;
        /// <summary>
        /// Set true only by OK in select mode with a row selected; every other exit sets it false.
        /// </summary>
        public bool okPressed;
        bool selectMode;
        string selectId;


        public ControlTestManager() { init(false, null); }
        public ControlTestManager(string control_test_id) { init(true, control_test_id); }


        /// <summary>
        /// InitializeComponent must run before dgControlTests is used, and preselect must come
        /// after loading because it searches the filled rows.
        /// </summary>
        void init(bool select, string control_test_id)
        {
            InitializeComponent();
            selectMode = select;
            selectId = control_test_id;
            dgControlTests.ItemsSource = rows;

            // The finally restores the cursor even when loading throws something the inner catches
            // don't handle.
            GlobalVariables.CURSOR_BUSY();
            try
            {
                onstageConnectionsList = getOnstageConnections();
                refreshControlTestData();
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }

            preselect();
        }


        /// <summary>
        /// Null when nothing is selected; otherwise builds an editor row from the selected
        /// metadata.
        /// </summary>
        public ControlTestRow SelectedRow
        {
            get
            {
                var sel = dgControlTests.SelectedItem as ControlTestListRow;
                return sel == null ? null : sel.meta.getControlTestRow();
            }
        }


        void refreshControlTestData()
        {
            // The id is taken before Clear, because clearing drops the selection; with no
            // selection it is null and reselectById does nothing.
            var prevId = (dgControlTests.SelectedItem as ControlTestListRow)?.meta.control_test_id;
            rows.Clear();

            try
            {
                foreach (ControlTestMeta m in GlobalVariables.getControlTestMeta())
                    rows.Add(new ControlTestListRow(m));
            }
            catch (System.SystemException se)
            {
                // After a failure the grid keeps whatever rows were added before the exception,
                // and the window stays open.
                MaestroMessageBox.Show("Error", "Failed to load control test metadata", se.Message, se.StackTrace, this);
            }

            reselectById(prevId);
        }


        void preselect()
        {
            // Only the id constructor enables select mode, so the parameterless one never
            // preselects.
            if (!selectMode || string.IsNullOrEmpty(selectId))
                return;

            reselectById(selectId);

            if (dgControlTests.SelectedItem != null)
                dgControlTests.ScrollIntoView(dgControlTests.SelectedItem);

            dgControlTests.Focus();
        }


        /// <summary>
        /// Selects the first row whose id matches under GlobalVariables.match and stops; with no
        /// match the selection is left unchanged.
        /// </summary>
        void reselectById(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;

            foreach (ControlTestListRow r in rows)
                if (GlobalVariables.match(r.meta.control_test_id, id))
                {
                    dgControlTests.SelectedItem = r;
                    return;
                }
        }


        public List<OnstageControl> getOnstageConnections()
        {
            List<OnstageControl> controls = new List<OnstageControl>();

            try
            {
                // Only the first column is decoded below, so each control gets connection_name as
                // both constructor arguments and connection_id goes unused.
                string sql = "select connection_name, connection_id from t_jdbc order by connection_name";

                string[] records = MaestroService.MaestroServerRPC.client.getQueryResult64(MaestroService.MaestroServerRPC.TOKEN,
                                                                                            MaestroService.MaestroServerRPC.MUSER,
                                                                                            "ABC",
                                                                                            "default",
                                                                                                sql);

                // Each record is split on commas and its first field is Base64-decoded.
                foreach (string ss in records)
                {
                    string id = Support.Crypt.B64_Decode(ss.Split(',')[0]);
                    OnstageControl c = new OnstageControl(id, id);
                    controls.Add(c);
                }
            }
            catch (System.SystemException e)
            {
                // On failure the list returned holds the controls parsed so far, possibly none.
                MaestroMessageBox.Show("Error", e, this);
            }

            return controls;
        }


        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            ControlTestRow row = new ControlTestRow();
            row.tbTestName.Text = "UNKNOWN";
            openEditor(row);
        }


        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            editSelected();
        }


        private void dgControlTests_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editSelected();
        }


        void editSelected()
        {
            ControlTestListRow sel = dgControlTests.SelectedItem as ControlTestListRow;
            if (sel == null)
            {
                MessageBox.Show("Please select a control test to edit.", "Error");
                return;
            }

            openEditor(sel.meta.getControlTestRow());
        }


        void openEditor(ControlTestRow row)
        {
            ControlTestEditorWindow w = new ControlTestEditorWindow(onstageConnectionsList, row);
            w.Owner = this;
            w.ShowDialog();

            // The rows are reloaded only when the editor reports a save, so a cancelled edit
            // leaves the grid untouched.
            if (w.saved)
                refreshControlTestData();
        }


        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter sits on the default view of the shared collection, so it still applies
            // after a refresh.
            ICollectionView v = CollectionViewSource.GetDefaultView(dgControlTests.ItemsSource);
            if (v == null)
                return;

            // Matching ignores case and takes substrings: the input " Rev " becomes "rev" and
            // keeps a row named "Daily Revenue". Empty input removes the filter.
            string filter = (tbSearch.Text ?? "").Trim().ToLower();

            if (filter.Length == 0)
                v.Filter = null;
            else
                v.Filter = delegate (object o)
                {
                    ControlTestListRow r = o as ControlTestListRow;
                    return r != null && r.Name != null && r.Name.ToLower().Contains(filter);
                };
        }


        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            GlobalVariables.CURSOR_BUSY();
            try
            {
                refreshControlTestData();
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }
        }


        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (!selectMode)
            {
                okPressed = false;
                this.Close();
                return;
            }

            if (dgControlTests.SelectedItem == null)
            {
                MessageBox.Show("Please select a test..", "Error");
                return;
            }

            okPressed = true;
            // Hidden rather than closed, so the grid selection behind SelectedRow remains
            // readable.
            this.Hide();
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;

            if (selectMode)
                this.Hide();
            else
                this.Close();
        }
    }


    /// <summary>
    /// Read-only wrapper that exposes metadata fields as properties for the grid columns to bind
    /// to.
    /// </summary>
    public class ControlTestListRow
    {
        public ControlTestMeta meta;

        public ControlTestListRow(ControlTestMeta m) { meta = m; }

        public string Name { get { return meta.control_test_nm; } }
        public string Type { get { return meta.control_test_type_cd; } }
        public string Tolerance { get { return meta.control_test_tolerance; } }
        public string ExpectedConn { get { return meta.expected_query_connection; } }
        public string ActualConn { get { return meta.actual_query_connection; } }
        public string LastUpdated { get { return meta.last_upd_ts; } }
        public string UpdatedBy { get { return meta.upd_by_user; } }
    }
}
