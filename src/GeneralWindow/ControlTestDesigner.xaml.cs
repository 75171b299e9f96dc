/*
 * Lets the user browse, search, create and open control tests, either freely or to pick one test
 * by id. The constructor loads the available connections from the server and hands them to the
 * editor, and it loads the test rows into lstControlTests, which backs the list box. A mouse-up on
 * the list loads the selected row into the editor. In select mode, OK hides the window with
 * okPressed set, leaving the chosen row readable after the dialog returns. In free mode, OK closes
 * the window instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;
using BRALEVAN.Support;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow
{
    public partial class ControlTestDesigner : Window
    {
        ControlTestEditor editor;
        /// <summary>
        /// Built once in the constructor and passed to the editor, so connections added on the
        /// server later only show up in a new window.
        /// </summary>
        List<OnstageControl> onstageConnectionsList;

        public ObservableCollection<ControlTestRow> lstControlTests;

        /// <summary>
        /// Only set to true by btnOk_Click in select mode, so it also stays false when a free-mode
        /// window is closed with OK.
        /// </summary>
        public bool okPressed = false;
        bool selectMode = false;

        public ControlTestDesigner()
        {
            InitializeComponent();
            lstControlTests = new ObservableCollection<ControlTestRow>();
            GlobalVariables.CURSOR_BUSY();
            try
            {
                onstageConnectionsList = getOnstageConnections();
                refreshControlTestData();
                editor = new ControlTestEditor(onstageConnectionsList);
                gridTest.Children.Add(editor);
                gridTest.SizeChanged += new SizeChangedEventHandler(GridTest_SizeChanged);
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }

            lbControlTests.MouseUp += new MouseButtonEventHandler(LbControlTests_MouseDoubleClick);
        }



        public ControlTestDesigner(string control_test_id)
        {
            InitializeComponent();
            selectMode = true;
            lstControlTests = new ObservableCollection<ControlTestRow>();
            GlobalVariables.CURSOR_BUSY();
            try
            {
                onstageConnectionsList = getOnstageConnections();
                refreshControlTestData();
                editor = new ControlTestEditor(onstageConnectionsList);
                gridTest.Children.Add(editor);
                gridTest.SizeChanged += new SizeChangedEventHandler(GridTest_SizeChanged);
            }
            finally { GlobalVariables.CURSOR_ACTIVE(); }

            lbControlTests.MouseUp += new MouseButtonEventHandler(LbControlTests_MouseDoubleClick);

            // Every row is checked, so if several rows match control_test_id the last one stays
            // selected; if none match, SelectedIndex stays -1 and nothing is loaded into the
            // editor.
            foreach (ControlTestRow row in lbControlTests.Items)
            {
                if (row.isControlTest(control_test_id) == true)
                {
                    lbControlTests.SelectedItem = row;
                }
            }

            if (lbControlTests.SelectedIndex >= 0)
            {
                editor.loadData((ControlTestRow)lbControlTests.SelectedItem);
            }
            lbControlTests.Focus();
        }

        void refreshControlTestData()
        {
            // Clearing first keeps a refresh from adding every row twice; if the metadata call
            // fails, the list stays empty or holds only the rows added before the error.
            lstControlTests.Clear();
            try
            {
                List<ControlTestMeta> lst = GlobalVariables.getControlTestMeta();

                foreach (ControlTestMeta r in lst)
                {
                    lstControlTests.Add(r.getControlTestRow());
                }
            }
            catch (SystemException ex)
            {
                MaestroMessageBox.Show("Error", "Failed to load control test metadata", ex.Message, ex.StackTrace, this);
            }
            // Resetting ItemsSource also drops any search filter set by tbSearch_TextChanged, so
            // after a refresh the list shows all rows again.
            lbControlTests.ItemsSource = lstControlTests;
        }



        /// <summary>
        /// Wired to MouseUp in both constructors, so a single click that releases over the list is
        /// enough to load the selection.
        /// </summary>
        void LbControlTests_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lbControlTests.SelectedIndex < 0)
            {
                return;
            }
            editor.loadData((ControlTestRow)lbControlTests.SelectedItem);
        }

        private void GridTest_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (editor != null)
            {
                editor.Width = gridTest.Width;
                editor.Height = gridTest.Height;
            }
        }

        public List<OnstageControl> getOnstageConnections()
        {
            List<OnstageControl> lst = new List<OnstageControl>();
            try
            {
                string sql = "select connection_name, connection_id from t_jdbc order by connection_name";
                // Each result row comes back as one string of comma-separated fields, each field
                // Base64-encoded; because Base64 has no comma, splitting on ',' cannot cut a field
                // in two.
                List<String> lstData = MaestroServerRPC.client.getQueryResult64(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "default", sql).ToList();
                foreach (string s in lstData)
                {
                    String[] pieces = s.Split(',');
                    string connection_name = Crypt.B64_Decode(pieces[0]);
                    string connection_id = Crypt.B64_Decode(pieces[1]);
                    // The control takes the connection name and the decoded connection id.
                    OnstageControl c = new OnstageControl(connection_name, connection_id);
                    lst.Add(c);
                }
            }
            catch (SystemException ex)
            {
                // Errors are only shown, and the connections parsed before the failure are still
                // returned, so the editor may get a partial list.
                MaestroMessageBox.Show("Error", ex, this);
            }
            return lst;
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            string newTestName = "UNKNOWN";
            // If a row named "UNKNOWN" already exists, nothing happens; the user must rename that
            // row before another new test can be made.
            if (testExists(newTestName) == false)
            {

                ControlTestRow r = new ControlTestRow();
                r.tbTestName.Text = newTestName;
                editor.loadData(r);
                lstControlTests.Add(r);
            }
        }


        private bool testExists(string testName)
        {
            foreach (ControlTestRow r in this.lstControlTests)
            {
                if (GlobalVariables.match(r.tbTestName.Text, testName) == true)
                {
                    return true;
                }
            }
            return false;
        }
        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            string txt_orig = tbSearch.Text.ToLower();
            string txt = txt_orig.ToLower();
            // Each row is paired with its current name text; a row matches when its lower-cased
            // name contains the typed text. For example, "ab" matches "Abc" and "xAB".
            IEnumerable<ControlTestRow> result = from a in (from ControlTestRow in lstControlTests select new { ControlTestRow, tbName = ControlTestRow.tbTestName.Text })
                                                     where a.tbName.ToLower().StartsWith(txt) || a.tbName.ToLower().Contains(txt_orig)
                                                     select a.ControlTestRow;
            // The filtered query is lazy and is run by the list box, and the filter stays until a
            // refresh sets lstControlTests back as the source.
            lbControlTests.ItemsSource = result;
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
            if (selectMode == false)
            {
                okPressed = false;
                Close();
                return;
            }
            if (lbControlTests.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a test..", "Error");
                return;
            }
            okPressed = true;
            // Hide rather than Close keeps the window and its selection readable after ShowDialog
            // returns.
            Hide();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }


    }
}
