using System;
using System.Collections.Generic;
using System.Data;
using BRALEVAN.Support;

namespace BRALEVAN.MetaData
{
    /// <summary>
    /// A query result as rows of fields. Row 0 holds the column names, data starts at row 1.
    /// The text has one row per row delimiter and fields split on the column delimiter. When
    /// tuple_encoded is true every field is Base64, as the server sends it.
    /// </summary>
    public class TableMatrix
    {
        public int rowCount = 0;
        public int columnCount = 0;

        protected List<string[]> tuples = new List<string[]>();

        // One encoded row per element, fields separated by commas.
        public TableMatrix(string[] row_data)
        {
            foreach (string row in row_data)
            {
                this.addRows(row ?? "", '\n', ',', true);
            }
        }

        public TableMatrix(string all_data, char row_delim, char col_delim, bool tuple_encoded)
        {
            this.addRows(all_data ?? "", row_delim, col_delim, tuple_encoded);
        }

        private void addRows(string text, char row_delim, char col_delim, bool tuple_encoded)
        {
            string[] lines = text.Split(row_delim);
            for (int r = 0; r < lines.Length; r++)
            {
                string row = lines[r].EndsWith("\r") ? lines[r].Substring(0, lines[r].Length - 1) : lines[r];
                // The blank end after a trailing row delimiter (or of an empty text) is no row.
                if (r == lines.Length - 1 && row.Length == 0) continue;
                string[] fields = row.Split(col_delim);
                for (int i = 0; i < fields.Length; i++)
                {
                    if (tuple_encoded) fields[i] = Crypt.B64_Decode(fields[i]);
                }
                this.addTuple(fields);
            }
        }

        private void addTuple(string[] row)
        {
            this.tuples.Add(row);
            this.rowCount = this.tuples.Count;
            if (row.Length > this.columnCount) this.columnCount = row.Length;
        }

        // Column first, then row; row 0 is the header. A short row gives "" for its missing fields.
        public string getTuple(int col, int row)
        {
            string[] r = this.tuples[row];
            return col < r.Length ? r[col] : "";
        }

        // The values of one column, header left out.
        public List<string> getColumnData(int col)
        {
            List<string> data = new List<string>();
            for (int r = 1; r < this.rowCount; r++)
            {
                data.Add(this.getTuple(col, r));
            }
            return data;
        }

        public DataTable getDataTable()
        {
            return this.buildDataTable(name => name);
        }

        public DataTable getDataTableUpper()
        {
            return this.buildDataTable(name => name.ToUpper());
        }

        // A leading underscore keeps the grid from taking the first underscore of a name as an access key.
        public DataTable getDataTableUnderscoreColumns()
        {
            return this.buildDataTable(name => "_" + name);
        }

        public DataTable getDataTableUpperNice()
        {
            return this.buildDataTable(name => name.Replace("_", " ").Trim().ToUpper());
        }

        private DataTable buildDataTable(Func<string, string> columnName)
        {
            DataTable table = new DataTable();
            if (this.rowCount == 0) return table;
            for (int c = 0; c < this.columnCount; c++)
            {
                string name = columnName(this.getTuple(c, 0));
                // Duplicate names (e.g. from a join) get a number, since a DataTable needs unique ones.
                string unique = name;
                for (int n = 2; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                table.Columns.Add(unique, typeof(string));
            }
            for (int r = 1; r < this.rowCount; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < this.columnCount; c++) row[c] = this.getTuple(c, r);
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
