/*
 * Treats a TableMatrix as a column-metadata table, read with getTuple(column, row): row 0 holds
 * the header names and each later row describes one source column. A lookup finds a header's
 * column index, then the row whose COLUMN_NAME cell matches, and reads the cell where they cross.
 * The headers used (DATA_TYPE, TYPE_NAME, COLUMN_SIZE, DECIMAL_DIGITS and so on) are those of a
 * JDBC getColumns result. The numeric DATA_TYPE code is compared with SQLTypes constants to
 * produce either a plain type name or a DDL type for a target platform.
 */
using System;
using System.Collections.Generic;

namespace BRALEVAN.MetaData
{
    public class ColumnMatrix : TableMatrix
    {
        /// <summary>
        /// Row 0 of the data is treated as the header row, since every lookup here reads header
        /// names from it.
        /// </summary>
        public ColumnMatrix(string[] row_data) : base(row_data)
        {
        }

        /// <summary>
        /// Splitting rows and columns and handling tuple_encoded happen in TableMatrix; this class
        /// only adds lookups on top.
        /// </summary>
        public ColumnMatrix(string all_data, char row_delim, char col_delim, bool tuple_encoded) : base(all_data, row_delim, col_delim, tuple_encoded)
        {
        }

        /// <summary>
        /// Reads row 0 of every column, giving the header names in column order.
        /// </summary>
        public List<string> getColumnNames()
        {
            List<string> columns = new List<string>();
            for (int x = 0; x < this.columnCount; x++)
            {
                columns.Add(this.getTuple(x, 0));
            }
            return columns;
        }

        /// <summary>
        /// Compares only against row 0 and returns the first matching column, or -1 when no header
        /// matches.
        /// </summary>
        public int getColumnIndex(string columnName)
        {
            for (int c = 0; c < this.columnCount; c++)
            {

                if (GlobalVariables.match(this.getTuple(c, 0), columnName))
                {
                    return c;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 when either the column or the value is absent. The scan starts at row 0, so
        /// the header row is searched too: looking up the value COLUMN_NAME in the COLUMN_NAME
        /// column returns 0.
        /// </summary>
        public int getRowIndex(string columnName, string value)
        {
            int column_index = this.getColumnIndex(columnName);
            if (column_index == -1) { 
                return -1;
            }

            for (int r = 0; r < this.rowCount; r++)
            {

                // Stops at the first match, so if two rows share a COLUMN_NAME, only the first
                // row's metadata is ever read.
                if (GlobalVariables.match(this.getTuple(column_index, r), value))
                {
                    return r;
                }
            }
            return -1;
        }

        public List<string> getColumnNamesMatrix()
        {
            List<string> columnNames = new List<string>();
            int cn_index = this.getColumnIndex("COLUMN_NAME");
            // Returns an empty list when COLUMN_NAME is missing.
            if (cn_index < 0) return columnNames;
            // Starts at row 1 to skip the header, so the result lists the described columns in row
            // order.
            for (int r = 1; r < this.rowCount; r++) { 
                columnNames.Add(this.getTuple(cn_index, r));
            }
            return columnNames;
        }

        /// <summary>
        /// Each getter from here on names one header and delegates to getSpecialColumnStr or
        /// getSpecialColumnLong. A missing header or column name gives the text NULL or 0 rather
        /// than an exception.
        /// </summary>
        public long getSQLDataTypeLong(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "DATA_TYPE");
        }

        public string getSourceDataType(string columnName)
        {
            return this.getSpecialColumnStr(columnName, "TYPE_NAME");
        }

        public long getColumnSizeLong(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "COLUMN_SIZE");
        }

        public long getDecimalDigitsLong(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "DECIMAL_DIGITS");
        }

        /// <summary>
        /// Passes the IS_NULLABLE text to GlobalVariables.isTrue. If the header or the column is
        /// missing, isTrue receives the text NULL.
        /// </summary>
        public bool getNullableBool(string columnName)
        {
            return GlobalVariables.isTrue(this.getSpecialColumnStr(columnName, "IS_NULLABLE"));
        }

        public string getRemarksStr(string columnName)
        {
            return this.getSpecialColumnStr(columnName, "REMARKS");
        }

        public string getDefaultValueStr(string columnName)
        {
            return this.getSpecialColumnStr(columnName, "COLUMN_DEF");
        }

        public long getCharOctetLengthLong(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "CHAR_OCTET_LENGTH");
        }

        public long getOrdinalPositionLong(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "ORDINAL_POSITION");
        }

        /// <summary>
        /// Read the same way as the other numeric getters, so a matrix without a DISTSEQNO or
        /// ORGSEQNO header gives 0.
        /// </summary>
        public long getDistSeqNo(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "DISTSEQNO");
        }

        public long getOrgSeqNo(string columnName)
        {
            return this.getSpecialColumnLong(columnName, "ORGSEQNO");
        }

        /// <summary>
        /// Resolves the header before the row. Returns the literal text NULL, not a null reference,
        /// when either the header or the column name is not found.
        /// </summary>
        public string getSpecialColumnStr(string columnName, string typeName)
        {
            int type_col_index = this.getColumnIndex(typeName);
            if (type_col_index == -1)
            {
                return "NULL";
            }
            int name_row_index = this.getRowIndex("COLUMN_NAME", columnName);
            if (name_row_index == -1)
            {
                return "NULL";
            }
            return this.getTuple(type_col_index, name_row_index);
        }

        /// <summary>
        /// The whole lookup sits inside the try. Any exception, whether from a lookup or from
        /// Int32.Parse on empty or non-numeric text, therefore returns 0.
        /// </summary>
        public int getSpecialColumnInt(string columnName, string typeName) {
            try
            {
                int type_col_index = this.getColumnIndex(typeName);
                if (type_col_index == -1)
                {
                    return 0;
                }
                int name_row_index = this.getRowIndex("COLUMN_NAME", columnName);
                if (name_row_index == -1)
                {
                    return 0;
                }
                return Int32.Parse(this.getTuple(type_col_index, name_row_index));
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Unlike the int version, only the parse is guarded. A cell holding 12 gives 12; an empty
        /// cell or the text NULL makes long.Parse throw, and the method returns 0, the same as for
        /// a missing header or name.
        /// </summary>
        public long getSpecialColumnLong(string columnName, string typeName)
        {
            int type_col_index = this.getColumnIndex(typeName);
            if (type_col_index == -1)
            {
                return 0L;
            }
            int name_row_index = this.getRowIndex("COLUMN_NAME", columnName);
            if (name_row_index == -1)
            {
                return 0L;
            }
            try
            {
                return long.Parse(this.getTuple(type_col_index, name_row_index));
            }
            catch
            {
                return 0L;
            }
        }

        /// <summary>
        /// Each listed SQLTypes constant maps to its own name. A code that matches none of them
        /// returns the text NULL, the same text SQLTypes.NULL produces, so callers cannot tell the
        /// two apart.
        /// </summary>
        public string getJdbcDataTypeStr(string columnName)
        {
            long type = this.getSQLDataTypeLong(columnName);
            if (type == SQLTypes.BIT)
            {
                return "BIT";
            }
            if (type == SQLTypes.TINYINT)
            {
                return "TINYINT";
            }
            if (type == SQLTypes.SMALLINT)
            {
                return "SMALLINT";
            }
            if (type == SQLTypes.INTEGER)
            {
                return "INTEGER";
            }
            if (type == SQLTypes.BIGINT)
            {
                return "BIGINT";
            }
            if (type == SQLTypes.FLOAT)
            {
                return "FLOAT";
            }
            if (type == SQLTypes.REAL)
            {
                return "REAL";
            }
            if (type == SQLTypes.DOUBLE)
            {
                return "DOUBLE";
            }
            if (type == SQLTypes.NUMERIC)
            {
                return "NUMERIC";
            }
            if (type == SQLTypes.DECIMAL)
            {
                return "DECIMAL";
            }
            if (type == SQLTypes.CHAR)
            {
                return "CHAR";
            }
            if (type == SQLTypes.VARCHAR)
            {
                return "VARCHAR";
            }
            if (type == SQLTypes.LONGVARCHAR)
            {
                return "LONGVARCHAR";
            }
            if (type == SQLTypes.DATE)
            {
                return "DATE";
            }
            if (type == SQLTypes.TIME)
            {
                return "TIME";
            }
            if (type == SQLTypes.TIMESTAMP)
            {
                return "TIMESTAMP";
            }
            if (type == SQLTypes.BINARY)
            {
                return "BINARY";
            }
            if (type == SQLTypes.VARBINARY)
            {
                return "VARBINARY";
            }
            if (type == SQLTypes.LONGVARBINARY)
            {
                return "LONGVARBINARY";
            }
            if (type == SQLTypes.NULL)
            {
                return "NULL";
            }
            if (type == SQLTypes.OTHER)
            {
                return "OTHER";
            }
            if (type == SQLTypes.JAVA_OBJECT)
            {
                return "JAVA_OBJECT";
            }
            if (type == SQLTypes.DISTINCT)
            {
                return "DISTINCT";
            }
            if (type == SQLTypes.STRUCT)
            {
                return "STRUCT";
            }
            if (type == SQLTypes.ARRAY)
            {
                return "ARRAY";
            }
            if (type == SQLTypes.BLOB)
            {
                return "BLOB";
            }
            if (type == SQLTypes.CLOB)
            {
                return "CLOB";
            }
            if (type == SQLTypes.REF)
            {
                return "REF";
            }
            if (type == SQLTypes.DATALINK)
            {
                return "DATALINK";
            }
            if (type == SQLTypes.BOOLEAN)
            {
                return "BOOLEAN";
            }
            if (type == SQLTypes.ROWID)
            {
                return "ROWID";
            }
            if (type == SQLTypes.NCHAR)
            {
                return "NCHAR";
            }
            if (type == SQLTypes.NVARCHAR)
            {
                return "NVARCHAR";
            }
            if (type == SQLTypes.LONGNVARCHAR)
            {
                return "LONGNVARCHAR";
            }
            if (type == SQLTypes.NCLOB)
            {
                return "NCLOB";
            }
            if (type == SQLTypes.SQLXML)
            {
                return "SQLXML";
            }
            return "NULL";
        }

        public string getTargetPlatformDataType(string platformType, string columnName)
        {
            // Reads type, size and scale once up front. Missing metadata reads as 0, so a VARCHAR
            // whose COLUMN_SIZE header is absent becomes VARCHAR(0).
            long type = this.getSQLDataTypeLong(columnName);
            long size = this.getColumnSizeLong(columnName);
            long scale = this.getDecimalDigitsLong(columnName);
            long octet = this.getCharOctetLengthLong(columnName);
            // For Netezza, BIT becomes BYTEINT, TINYINT widens to SMALLINT, and both NUMERIC and
            // DECIMAL become NUMERIC(size,scale). For example, a DECIMAL with COLUMN_SIZE 10 and
            // DECIMAL_DIGITS 2 gives NUMERIC(10,2).
            if (GlobalVariables.match(platformType, "Netezza"))
            {
                if (type == SQLTypes.BIT)
                {
                    return "BYTEINT";
                }
                if (type == SQLTypes.BOOLEAN)
                {
                    return "BOOLEAN";
                }
                if (type == SQLTypes.TINYINT)
                {
                    return "SMALLINT";
                }
                if (type == SQLTypes.SMALLINT)
                {
                    return "SMALLINT";
                }
                if (type == SQLTypes.INTEGER)
                {
                    return "INTEGER";
                }
                if (type == SQLTypes.BIGINT)
                {
                    return "BIGINT";
                }
                if (type == SQLTypes.FLOAT)
                {
                    return "FLOAT";
                }
                if (type == SQLTypes.REAL)
                {
                    return "REAL";
                }
                if (type == SQLTypes.DOUBLE)
                {
                    return "DOUBLE";
                }
                if (type == SQLTypes.NUMERIC)
                {
                    return "NUMERIC(" + size + "," + scale + ")";
                }
                if (type == SQLTypes.DECIMAL)
                {
                    return "NUMERIC(" + size + "," + scale + ")";
                }
                if (type == SQLTypes.CHAR)
                {
                    return "CHAR(" + size + ")";
                }
                if (type == SQLTypes.VARCHAR)
                {
                    return "VARCHAR(" + size + ")";
                }
                if (type == SQLTypes.DATE)
                {
                    return "DATE";
                }
                if (type == SQLTypes.TIME)
                {
                    return "TIME";
                }
                if (type == SQLTypes.TIMESTAMP)
                {
                    return "TIMESTAMP";
                }
                if (type == SQLTypes.BOOLEAN)
                {
                    return "BOOLEAN";
                }
                if (type == SQLTypes.NCHAR)
                {
                    return "NCHAR(" + size + ")";
                }
                if (type == SQLTypes.NVARCHAR)
                {
                    return "NVARCHAR(" + size + ")";
                }
                // Types without a Netezza branch, such as LONGVARCHAR or BLOB, fall back to the
                // bare name from getJdbcDataTypeStr, with no size attached.
                return this.getJdbcDataTypeStr(columnName);
            }
            else if (GlobalVariables.match(platformType, "Generic"))
            {
                // For Generic, each type keeps its own name. Character, binary, large-object,
                // ARRAY and ROWID types get (size), while NUMERIC and DECIMAL get (size,scale), so
                // the same DECIMAL 10,2 gives DECIMAL(10,2).
                if (type == SQLTypes.BIT)
                {
                    return "BIT";
                }
                if (type == SQLTypes.TINYINT)
                {
                    return "TINYINT";
                }
                if (type == SQLTypes.SMALLINT)
                {
                    return "SMALLINT";
                }
                if (type == SQLTypes.INTEGER)
                {
                    return "INTEGER";
                }
                if (type == SQLTypes.BIGINT)
                {
                    return "BIGINT";
                }
                if (type == SQLTypes.FLOAT)
                {
                    return "FLOAT";
                }
                if (type == SQLTypes.REAL)
                {
                    return "REAL";
                }
                if (type == SQLTypes.DOUBLE)
                {
                    return "DOUBLE";
                }
                if (type == SQLTypes.NUMERIC)
                {
                    return "NUMERIC(" + size + "," + scale + ")";
                }
                if (type == SQLTypes.DECIMAL)
                {
                    return "DECIMAL(" + size + "," + scale + ")";
                }
                if (type == SQLTypes.CHAR)
                {
                    return "CHAR(" + size + ")";
                }
                if (type == SQLTypes.VARCHAR)
                {
                    return "VARCHAR(" + size + ")";
                }
                // LONGVARCHAR has no Netezza branch but does get a size here.
                if (type == SQLTypes.LONGVARCHAR)
                {
                    return "LONGVARCHAR(" + size + ")";
                }
                if (type == SQLTypes.DATE)
                {
                    return "DATE";
                }
                if (type == SQLTypes.TIME)
                {
                    return "TIME";
                }
                if (type == SQLTypes.TIMESTAMP)
                {
                    return "TIMESTAMP";
                }
                if (type == SQLTypes.BINARY)
                {
                    return "BINARY(" + size + ")";
                }
                if (type == SQLTypes.VARBINARY)
                {
                    return "VARBINARY(" + size + ")";
                }
                if (type == SQLTypes.LONGVARBINARY)
                {
                    return "LONGVARBINARY(" + size + ")";
                }
                if (type == SQLTypes.NULL)
                {
                    return "NULL";
                }
                if (type == SQLTypes.OTHER)
                {
                    return "OTHER";
                }
                if (type == SQLTypes.JAVA_OBJECT)
                {
                    return "JAVA_OBJECT";
                }
                if (type == SQLTypes.DISTINCT)
                {
                    return "DISTINCT";
                }
                if (type == SQLTypes.STRUCT)
                {
                    return "STRUCT";
                }
                if (type == SQLTypes.ARRAY)
                {
                    return "ARRAY(" + size + ")";
                }
                if (type == SQLTypes.BLOB)
                {
                    return "BLOB(" + size + ")";
                }
                if (type == SQLTypes.CLOB)
                {
                    return "CLOB(" + size + ")";
                }
                if (type == SQLTypes.REF)
                {
                    return "REF";
                }
                if (type == SQLTypes.DATALINK)
                {
                    return "DATALINK";
                }
                if (type == SQLTypes.BOOLEAN)
                {
                    return "BOOLEAN";
                }
                if (type == SQLTypes.ROWID)
                {
                    return "ROWID(" + size + ")";
                }
                if (type == SQLTypes.NCHAR)
                {
                    return "NCHAR(" + size + ")";
                }
                if (type == SQLTypes.NVARCHAR)
                {
                    return "NVARCHAR(" + size + ")";
                }
                if (type == SQLTypes.LONGNVARCHAR)
                {
                    return "LONGNVARCHAR(" + size + ")";
                }
                // NCLOB and SQLXML get no size, unlike CLOB above.
                if (type == SQLTypes.NCLOB)
                {
                    return "NCLOB";
                }
                if (type == SQLTypes.SQLXML)
                {
                    return "SQLXML";
                }
            }
            // Reached for any platform other than Netezza or Generic, and for a Generic type code
            // that matches no branch, so callers receive a null reference rather than the text
            // NULL.
            return null;
        }
    }
}
