/*
 * Parses a comma-separated record of seventeen Base64 fields into a control test's public string
 * fields, in a fixed order, and builds a ControlTestRow from nine of them. The raw record is kept,
 * so clone re-parses it instead of copying fields. Changes made to the fields after construction
 * therefore do not reach the clone.
 */
using BRALEVAN.Support;
using System;

namespace BRALEVAN.MetaData
{
    public class ControlTestMeta
    {

        /// <summary>
        /// These defaults remain for any field that parsing does not reach.
        /// </summary>
        public string control_test_id = "-1";
        public string control_test_nm = "NULL";
        public string control_test_desc = "NULL";
        public string control_test_category = "NULL";
        public string control_test_type_cd = "C";
        public string control_test_tolerance = "NULL";
        public string expected_value_query = "";
        public string actual_value_query = "";
        public string create_ts = "NULL";
        public string last_upd_ts = "NULL";
        public string created_by_user = "NULL";
        public string upd_by_user = "NULL";
        public string xloc = "NULL";
        public string yloc = "NULL";
        public string nodecolor = "3";
        public string expected_query_connection = "NULL";
        public string actual_query_connection = "NULL";

        private string meta_64 = "";
        public ControlTestMeta(string meta64)
        {
            // Any exception, such as a record with fewer than seventeen fields, is swallowed.
            // Fields decoded before the failure keep their values, and the rest keep their
            // defaults.
            try
            {
                // Stored before parsing, so clone still has the raw record even when parsing fails
                // part way.
                this.meta_64 = meta64;
                string[] splits = meta64.Split(',');
                control_test_id = Crypt.B64_Decode(splits[0]);
                control_test_nm = Crypt.B64_Decode(splits[1]);
                control_test_desc = Crypt.B64_Decode(splits[2]);
                control_test_category = Crypt.B64_Decode(splits[3]);
                control_test_type_cd = Crypt.B64_Decode(splits[4]);
                control_test_tolerance = Crypt.B64_Decode(splits[5]);
                // The two query fields, unlike the others, go through B64_TryDecode twice.
                expected_value_query = Crypt.B64_TryDecode(Crypt.B64_TryDecode(splits[6]));
                actual_value_query = Crypt.B64_TryDecode(Crypt.B64_TryDecode(splits[7]));
                create_ts = Crypt.B64_Decode(splits[8]);
                last_upd_ts = Crypt.B64_Decode(splits[9]);
                created_by_user = Crypt.B64_Decode(splits[10]);
                upd_by_user = Crypt.B64_Decode(splits[11]);
                xloc = Crypt.B64_Decode(splits[12]);
                yloc = Crypt.B64_Decode(splits[13]);
                nodecolor = Crypt.B64_Decode(splits[14]);
                expected_query_connection = Crypt.B64_Decode(splits[15]);
                actual_query_connection = Crypt.B64_Decode(splits[16]);
            }
            catch
            {
            }
        }

        public ControlTestMeta clone()
        {
            // Parses the stored record again, which yields the values as first read and ignores
            // later edits to the fields.
            return new ControlTestMeta(this.meta_64);
        }

        public UserControls.ControlTestRow getControlTestRow()
        {
            // Passes nine values to the row. Category, timestamps, user names, location and node
            // colour are not passed.
            return new UserControls.ControlTestRow(control_test_id, control_test_nm, control_test_desc, control_test_type_cd, control_test_tolerance, 
                expected_value_query, actual_value_query, expected_query_connection, actual_query_connection);
        }
    }
}
