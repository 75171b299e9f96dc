/*
 * Builds a column description from a pipe-separated definition and translates its numeric SQL type
 * code into a type string for the target named by the job type. The definition holds name, type
 * code, display size, precision and scale. The constructor parses these fields and then calls
 * initialize, which computes one padded size from the display size. initialize then runs the job
 * type through a series of per-target mapping blocks, and a type left as UNKNOWN marks the column
 * unsupported. getColumnMeta carries the translated type, raw size, scale and type code into a
 * ColumnMeta, and getSmartColumn continues on to the user control.
 */
using BRALEVAN.UserControls;
using System;

namespace BRALEVAN.MetaData
{
    public class IntegratorColumn
    {
        /// <summary>
        /// First field of the definition, taken as is, with no trimming.
        /// </summary>
        public string columnName;
        /// <summary>
        /// Type code from the definition. initialize compares it against the SQLTypes constants,
        /// and getColumnMeta passes it on as sqlType.
        /// </summary>
        public int columnType;
        /// <summary>
        /// Raw display size. initialize derives the padded size from it, while getColumnMeta passes
        /// the unpadded value on as length.
        /// </summary>
        int columnDisplaySize;
        int columnPrecision;
        /// <summary>
        /// Used as the second argument of NUMERIC(p, s) in the sized targets, and passed on as
        /// scale.
        /// </summary>
        int columnScale;
        /// <summary>
        /// Selects the mapping block in initialize. It stays General when parsing fails before it
        /// is assigned.
        /// </summary>
        private string jobType = "General";
        /// <summary>
        /// Only initialize sets this to false, when the formatted type is still UNKNOWN. A failed
        /// parse skips initialize and leaves it true.
        /// </summary>
        public bool isSupported = true;
        /// <summary>
        /// Target type text. It stays UNKNOWN until a mapping block assigns it.
        /// </summary>
        public string formattedDataType = "UNKNOWN";
        /// <summary>
        /// Expects a definition such as AMOUNT|3|10|10|2, which gives name AMOUNT, type code 3,
        /// display size 10, precision 10 and scale 2. Fields after the fifth are ignored.
        /// </summary>
        public IntegratorColumn(string job_type, string definition)
        {
            // Any exception, such as too few fields or non-numeric text, is swallowed. Fields set
            // before the failure keep their values and later ones keep their defaults. initialize
            // is skipped, so formattedDataType stays UNKNOWN and isSupported stays true.
            try
            {
                // The split is on '|' alone, so a name containing a pipe shifts every later field
                // and breaks the numeric parses that follow.
                string[] splits = definition.Split('|');
                this.columnName = splits[0];
                // int.Parse throws on empty or non-numeric text, which sends control straight to
                // the catch below.
                this.columnType = int.Parse(splits[1]);
                this.columnDisplaySize = int.Parse(splits[2]);
                this.columnPrecision = int.Parse(splits[3]);
                this.columnScale = int.Parse(splits[4]);
                // Assigned only after all four parses succeed, so a parse failure leaves the job
                // type at General.
                this.jobType = job_type;
                // Must run last, because it reads columnType, columnDisplaySize, columnScale and
                // jobType, which are all set above.
                this.initialize();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the five-field pipe form that the constructor reads, without the job type.
        /// Passing the result back with the same job type reproduces the parsed values, except for
        /// names that contain a pipe.
        /// </summary>
        public string dump()
        {
            return columnName + "|" + columnType.ToString() + "|" + columnDisplaySize.ToString() + "|" + columnPrecision.ToString() + "|" + columnScale.ToString();
        }
        private void initialize()
        {
            // Padded size: the display size times 8 plus 6, integer-divided by 6, plus a tenth of
            // the display size truncated. For size 10 this is 86 / 6 = 14, plus (int)1.0 = 1,
            // giving 15. For size 0 it is 6 / 6 = 1. In an unchecked context, columnDisplaySize *
            // 8 wraps once the size passes int.MaxValue / 8.
            int display_size = ((this.columnDisplaySize * 8 + 6) / 6 + (int)(this.columnDisplaySize * 0.1));
            // The remainder modulo 4 is added to the size. Size 10 gives 15 % 4 = 3 and so 18;
            // size 20 gives 29 % 4 = 1 and so 30; size 0 gives 1 % 4 = 1 and so 2.
            int d = display_size % 4;
            int display_size_round_up = display_size + d;
            // The target blocks are separate if statements, not an else chain, so each is tested
            // in turn and a later matching block overwrites an earlier result. Every block ends
            // with an else that sets UNKNOWN for any type code it does not list.
            if (GlobalVariables.match(jobType, "netezza"))
            {
                // Netezza mapping. BIT becomes BYTEINT only in this block, and TINYINT widens to
                // SMALLINT. NUMERIC and DECIMAL use the padded size as precision and the parsed
                // scale, so size 10 with scale 2 gives NUMERIC(18, 2). CHAR, VARCHAR, LONGVARCHAR,
                // REF and ROWID take the padded size. National types and SQLXML become NVARCHAR,
                // so NCHAR loses its fixed length. TIME becomes VARCHAR(32) whatever its size.
                if (this.columnType == SQLTypes.BIT) formattedDataType = "BYTEINT";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "VARCHAR(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }
            // Same mapping as the netezza block, except that BIT becomes SMALLINT.
            if (GlobalVariables.match(jobType, "redshift"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "VARCHAR(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }
            // Produces exactly the same strings as the redshift block.
            if (GlobalVariables.match(jobType, "dashdb"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "VARCHAR(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }
            // BIT becomes BOOLEAN. Every variable or national text type, plus REF, ROWID, SQLXML
            // and TIME, becomes CHARACTER VARYING, so this block never produces NVARCHAR. CHAR
            // still keeps CHAR(n) with the padded size.
            if (GlobalVariables.match(jobType, "greenplum"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "CHARACTER VARYING(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "CHARACTER VARYING(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }

            // Same mapping as the netezza block, except that BIT becomes BOOLEAN.
            if (GlobalVariables.match(jobType, "xtremedata"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "VARCHAR(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }
            // Type names carry no size, so neither the padded size nor the scale appears. NUMERIC
            // and DECIMAL become DoubleType, which keeps no scale. BIT, TINYINT and SMALLINT all
            // become ShortType, REAL becomes FloatType, and every text-like code becomes
            // StringType.
            if (GlobalVariables.match(jobType, "hadoop_spark"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "ShortType";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "ShortType";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "ShortType";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "IntegerType";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "LongType";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DoubleType";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "FloatType";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DoubleType";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "DoubleType";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "DoubleType";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DateType";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TimestampType";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BooleanType";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "StringType";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "StringType";
                else formattedDataType = "UNKNOWN";
            }
            // Produces exactly the same strings as the redshift and dashdb blocks.
            if (GlobalVariables.match(jobType, "postgres"))
            {
                if (this.columnType == SQLTypes.BIT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.TINYINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.SMALLINT) formattedDataType = "SMALLINT";
                else if (this.columnType == SQLTypes.INTEGER) formattedDataType = "INTEGER";
                else if (this.columnType == SQLTypes.BIGINT) formattedDataType = "BIGINT";
                else if (this.columnType == SQLTypes.FLOAT) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.REAL) formattedDataType = "REAL";
                else if (this.columnType == SQLTypes.DOUBLE) formattedDataType = "DOUBLE PRECISION";
                else if (this.columnType == SQLTypes.NUMERIC) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.DECIMAL) formattedDataType = "NUMERIC(" + display_size_round_up.ToString() + ", " + this.columnScale.ToString() + ")";
                else if (this.columnType == SQLTypes.CHAR) formattedDataType = "CHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.VARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGVARCHAR) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.DATE) formattedDataType = "DATE";
                else if (this.columnType == SQLTypes.TIME) formattedDataType = "VARCHAR(32)";
                else if (this.columnType == SQLTypes.TIMESTAMP) formattedDataType = "TIMESTAMP";
                else if (this.columnType == SQLTypes.REF) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.BOOLEAN) formattedDataType = "BOOLEAN";
                else if (this.columnType == SQLTypes.ROWID) formattedDataType = "VARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.NVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.LONGNVARCHAR) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else if (this.columnType == SQLTypes.SQLXML) formattedDataType = "NVARCHAR(" + display_size_round_up.ToString() + ")";
                else formattedDataType = "UNKNOWN";
            }
            // No mapping here, so formattedDataType keeps the UNKNOWN default unless an earlier
            // block matched, and the check below decides support.
            if (GlobalVariables.match(jobType, "other"))
            {
            }
            // Compared through GlobalVariables.match like the job-type tests. The column is only
            // flagged unsupported; its name, type code and sizes stay set.
            if (GlobalVariables.match(formattedDataType, "UNKNOWN"))
            {
                this.isSupported = false;
            }
        }
        /// <summary>
        /// Goes through getColumnMeta, so the control receives the same type text, code, raw size,
        /// scale and job type, with every flag box unticked.
        /// </summary>
        public SmartColumn getSmartColumn()
        {
            return this.getColumnMeta().getSmartColumn();
        }
        public ColumnMeta getColumnMeta()
        {
            // length is the raw display size, not the padded size used in the type text. For size
            // 10 the type reads VARCHAR(18) while length is 10. The two-argument constructor sets
            // the expression to the name and isExpression to false.
            return new ColumnMeta(columnName, this.formattedDataType) { sqlType = columnType, length = columnDisplaySize, scale = columnScale, jobType = jobType };
        }
    }
}
