using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// One control test as a list row: type code and name are shown, the rest of the definition
    /// is carried along for ControlTestEditor. test_id "-1" marks a test not yet saved.
    /// </summary>
    public partial class ControlTestRow : UserControl
    {
        public string test_id = "-1";
        public string test_desc = "";
        public string test_tolerance = "0";
        public string expected_query = "";
        public string actual_query = "";
        public string expected_connection = "";
        public string actual_connection = "";

        public ControlTestRow()
        {
            InitializeComponent();
            tbTestType.Text = "C";
        }

        public ControlTestRow(string control_test_id, string control_test_nm, string control_test_desc, string control_test_type_cd, string control_test_tolerance,
            string expected_value_query, string actual_value_query, string expected_query_connection, string actual_query_connection)
        {
            InitializeComponent();
            test_id = control_test_id;
            tbTestName.Text = control_test_nm;
            test_desc = control_test_desc;
            tbTestType.Text = control_test_type_cd;
            test_tolerance = control_test_tolerance;
            expected_query = expected_value_query;
            actual_query = actual_value_query;
            expected_connection = expected_query_connection;
            actual_connection = actual_query_connection;
        }

        public bool isControlTest(string control_test_id)
        {
            return GlobalVariables.match(test_id, control_test_id);
        }
    }
}
