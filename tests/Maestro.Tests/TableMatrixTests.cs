using System;
using System.Data;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using Xunit;

namespace Maestro.Tests
{
    public class TableMatrixTests
    {
        // A result as the server sends it: a header row, then data rows, every field Base64.
        private static string encoded(params string[][] rows)
        {
            string text = "";
            foreach (string[] row in rows)
            {
                // Each field is encoded on its own, so a comma inside a value ("x, y") cannot
                // split the column.
                text += string.Join(",", Array.ConvertAll(row, Crypt.B64_Encode)) + "\r\n";
            }
            return text;
        }

        [Fact]
        public void SeveralRowsWithHeaderAtRowZero()
        {
            string text = encoded(new[] { "job_name", "job_type" }, new[] { "load_a", "SPARK" }, new[] { "x, y", "" }, new[] { "load_a", "NETEZZA" });
            // The last argument marks the first row as the header. Rows are split on '\n' and
            // fields on ','.
            TableMatrix m = new TableMatrix(text, '\n', ',', true);

            Assert.Equal(4, m.rowCount);
            // getTuple takes the column first and then the row. Row 0 is the header, so row 1 is
            // the first data row.
            Assert.Equal("load_a", m.getTuple(0, 1));
            Assert.Equal("x, y", m.getTuple(0, 2));
            Assert.Equal("", m.getTuple(1, 2));
            // getColumnData leaves out the header row.
            Assert.Equal(new[] { "SPARK", "", "NETEZZA" }, m.getColumnData(1).ToArray());

            DataTable upper = m.getDataTableUpper();
            Assert.Equal(3, upper.Rows.Count);
            // The header becomes upper-case column names and is not counted as a row, which leaves
            // 3 rows.
            Assert.Equal("NETEZZA", upper.Rows[2]["JOB_TYPE"]);
            Assert.Equal("_job_name", m.getDataTableUnderscoreColumns().Columns[0].ColumnName);
            Assert.Equal("JOB TYPE", m.getDataTableUpperNice().Columns[1].ColumnName);
        }

        [Fact]
        public void EmptyResultAndHeaderOnly()
        {
            TableMatrix empty = new TableMatrix("", '\n', ',', true);
            Assert.Equal(0, empty.rowCount);
            // Empty text yields neither rows nor columns.
            Assert.Equal(0, empty.getDataTable().Columns.Count);

            TableMatrix header = new TableMatrix(encoded(new[] { "a", "a" }), '\n', ',', true);
            Assert.Equal(1, header.rowCount);
            Assert.Empty(header.getColumnData(0));
            DataTable t = header.getDataTable();
            Assert.Equal(0, t.Rows.Count);
            // A repeated header name gets the suffix "_2" so that the DataTable columns stay
            // unique.
            Assert.Equal(new[] { "a", "a_2" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName });
        }
    }
}
