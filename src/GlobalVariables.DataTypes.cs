/*
 * Fills a WPF ComboBox with the column data type strings offered for one SQL dialect. The dialect
 * is picked by a chain of match checks on the dialect text, and each branch appends a fixed list
 * of literal strings and then returns, so at most one list is added per call. Every branch runs
 * only while the box holds fewer than five items. That makes a second call on a filled box do
 * nothing, and it means the caller must clear Items before switching to another dialect's list.
 * Some entries carry $CHARLEN, $STRLEN, $PRECISION or $SCALE tokens, which are added as plain text
 * and are not replaced here.
 */
using MahApps.Metro.IconPacks;
using System;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN
{
    public partial class GlobalVariables
    {
        /// <summary>
        /// The method's only effect is on cbDataType.Items. The checks run top to bottom, and the
        /// first branch whose match call succeeds and whose count test passes wins. If match
        /// accepted one dialect string for two names, the earlier block in this method would supply
        /// the list. A dialect that matches no branch leaves the box as it was. Each condition
        /// calls match before it reads Items, so a null cbDataType goes unnoticed for an unmatched
        /// dialect but throws NullReferenceException for a matched one.
        /// </summary>
        public static void loadSupportedDataTypes(string dialect, ComboBox cbDataType)
        {

            // The Count < 5 test is the only guard against adding a list twice. Every list below
            // has more than five entries, and the shortest (Spark) has 11, so after one fill the
            // box holds at least 11 items and each later call skips every branch. A box pre-seeded
            // with one to four items still passes the test, and the list is appended after those
            // items rather than replacing them.
            if (match(dialect, "sqlwarehouse")  && cbDataType.Items.Count < 5)
            {
                // The sized string types follow one pattern: fixed lengths 1, 4 and 8 for char
                // types and 32, 64, 128 and 256 for varying types, each closed by a placeholder
                // entry. This list adds 43 items, appended in the order written.
                cbDataType.Items.Add("char(1)");
                cbDataType.Items.Add("char(4)");
                cbDataType.Items.Add("char(8)");
                // The stored item is exactly char($CHARLEN), so a selected value taken from this
                // entry still contains the token until something substitutes a length.
                cbDataType.Items.Add("char($CHARLEN)");
                cbDataType.Items.Add("nchar(1)");
                cbDataType.Items.Add("nchar(4)");
                cbDataType.Items.Add("nchar(8)");
                cbDataType.Items.Add("nchar($CHARLEN)");
                cbDataType.Items.Add("varchar(32)");
                cbDataType.Items.Add("varchar(64)");
                cbDataType.Items.Add("varchar(128)");
                cbDataType.Items.Add("varchar(256)");
                cbDataType.Items.Add("varchar($STRLEN)");
                cbDataType.Items.Add("nvarchar(32)");
                cbDataType.Items.Add("nvarchar(64)");
                cbDataType.Items.Add("nvarchar(128)");
                cbDataType.Items.Add("nvarchar(256)");
                cbDataType.Items.Add("nvarchar($STRLEN)");
                cbDataType.Items.Add("bit");
                cbDataType.Items.Add("tinyint");
                cbDataType.Items.Add("smallint");
                cbDataType.Items.Add("int");
                cbDataType.Items.Add("bigint");
                cbDataType.Items.Add("real");
                cbDataType.Items.Add("float");
                cbDataType.Items.Add("smallmoney");
                cbDataType.Items.Add("money");
                // Decimal and numeric come in four fixed precision,scale pairs: (6,2), (10,2),
                // (16,4) and (20,4).
                cbDataType.Items.Add("decimal(6,2)");
                cbDataType.Items.Add("decimal(10,2)");
                cbDataType.Items.Add("decimal(16,4)");
                cbDataType.Items.Add("decimal(20,4)");
                // The placeholder form has a space after the comma while the fixed pairs do not,
                // which matters to any code that compares items as exact strings.
                cbDataType.Items.Add("decimal($PRECISION, $SCALE)");
                cbDataType.Items.Add("numeric(6,2)");
                cbDataType.Items.Add("numeric(10,2)");
                cbDataType.Items.Add("numeric(16,4)");
                cbDataType.Items.Add("numeric(20,4)");
                cbDataType.Items.Add("numeric($PRECISION, $SCALE)");
                cbDataType.Items.Add("date");
                cbDataType.Items.Add("time");
                cbDataType.Items.Add("smalldatetime");
                cbDataType.Items.Add("datetime");
                cbDataType.Items.Add("datetime2");
                cbDataType.Items.Add("datetimeoffset");

                // Returning here only skips the remaining match calls. With 43 items now present,
                // every later branch would fail its count test anyway, so removing a return would
                // not add a second list.
                return;
            }

            // Greenplum entries are upper case and use long-form names such as CHARACTER VARYING
            // and DOUBLE PRECISION, 37 items in all.
            if (match(dialect, "greenplum") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("INTEGER");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("CHARACTER(1)");
                cbDataType.Items.Add("CHARACTER(4)");
                cbDataType.Items.Add("CHARACTER(8)");
                cbDataType.Items.Add("CHARACTER($CHARLEN)");
                cbDataType.Items.Add("CHARACTER VARYING(32)");
                cbDataType.Items.Add("CHARACTER VARYING(64)");
                cbDataType.Items.Add("CHARACTER VARYING(128)");
                cbDataType.Items.Add("CHARACTER VARYING(256)");
                cbDataType.Items.Add("CHARACTER VARYING($STRLEN)");
                cbDataType.Items.Add("REAL");
                cbDataType.Items.Add("DOUBLE PRECISION");
                cbDataType.Items.Add("NUMERIC(6,2)");
                cbDataType.Items.Add("NUMERIC(10,2)");
                cbDataType.Items.Add("NUMERIC(16,4)");
                cbDataType.Items.Add("NUMERIC(20,4)");
                cbDataType.Items.Add("NUMERIC($PRECISION, $SCALE)");
                cbDataType.Items.Add("TEXT");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("TIME");
                cbDataType.Items.Add("TIMESTAMP");
                cbDataType.Items.Add("BYTEA");
                // The array forms use the [] suffix and cover the scalar types above except the
                // CHARACTER families. NUMERIC[] and TEXT[] carry no length or precision.
                cbDataType.Items.Add("BOOLEAN[]");
                cbDataType.Items.Add("SMALLINT[]");
                cbDataType.Items.Add("INTEGER[]");
                cbDataType.Items.Add("BIGINT[]");
                cbDataType.Items.Add("REAL[]");
                cbDataType.Items.Add("DOUBLE PRECISION[]");
                cbDataType.Items.Add("NUMERIC[]");
                cbDataType.Items.Add("TEXT[]");
                cbDataType.Items.Add("DATE[]");
                cbDataType.Items.Add("TIME[]");
                cbDataType.Items.Add("TIMESTAMP[]");
                cbDataType.Items.Add("BYTEA[]");

                return;
            }

            // The Netezza list has 28 items. It adds NATIONAL CHARACTER VARYING sizes and BYTEINT,
            // and it offers only DATE and TIMESTAMP among the time types.
            if (match(dialect, "netezza") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("CHARACTER(1)");
                cbDataType.Items.Add("CHARACTER(4)");
                cbDataType.Items.Add("CHARACTER(8)");
                cbDataType.Items.Add("CHARACTER($CHARLEN)");
                cbDataType.Items.Add("CHARACTER VARYING(32)");
                cbDataType.Items.Add("CHARACTER VARYING(64)");
                cbDataType.Items.Add("CHARACTER VARYING(128)");
                cbDataType.Items.Add("CHARACTER VARYING(256)");
                cbDataType.Items.Add("CHARACTER VARYING($STRLEN)");
                cbDataType.Items.Add("NATIONAL CHARACTER VARYING(32)");
                cbDataType.Items.Add("NATIONAL CHARACTER VARYING(64)");
                cbDataType.Items.Add("NATIONAL CHARACTER VARYING(128)");
                cbDataType.Items.Add("NATIONAL CHARACTER VARYING(256)");
                cbDataType.Items.Add("NATIONAL CHARACTER VARYING($STRLEN)");
                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("BYTEINT");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("INTEGER");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("REAL");
                cbDataType.Items.Add("DOUBLE PRECISION");
                cbDataType.Items.Add("NUMERIC(6,2)");
                cbDataType.Items.Add("NUMERIC(10,2)");
                cbDataType.Items.Add("NUMERIC(16,4)");
                cbDataType.Items.Add("NUMERIC(20,4)");
                cbDataType.Items.Add("NUMERIC($PRECISION, $SCALE)");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("TIMESTAMP");

                return;
            }


            // The dashdb list has 25 items and no fixed-length CHAR entries. Its string choices
            // are VARCHAR and NVARCHAR with the 32 to 256 steps plus $STRLEN.
            if (match(dialect, "dashdb") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("VARCHAR(32)");
                cbDataType.Items.Add("VARCHAR(64)");
                cbDataType.Items.Add("VARCHAR(128)");
                cbDataType.Items.Add("VARCHAR(256)");
                cbDataType.Items.Add("VARCHAR($STRLEN)");
                cbDataType.Items.Add("NVARCHAR(32)");
                cbDataType.Items.Add("NVARCHAR(64)");
                cbDataType.Items.Add("NVARCHAR(128)");
                cbDataType.Items.Add("NVARCHAR(256)");
                cbDataType.Items.Add("NVARCHAR($STRLEN)");
                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("INTEGER");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("REAL");
                cbDataType.Items.Add("DOUBLE");
                // DECFLOAT appears in no other list in this method.
                cbDataType.Items.Add("DECFLOAT");
                cbDataType.Items.Add("DECIMAL(6,2)");
                cbDataType.Items.Add("DECIMAL(10,2)");
                cbDataType.Items.Add("DECIMAL(16,4)");
                cbDataType.Items.Add("DECIMAL(20,4)");
                cbDataType.Items.Add("DECIMAL($PRECISION, $SCALE)");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("TIME");
                cbDataType.Items.Add("TIMESTAMP");

                return;
            }


            // The Snowflake list has 49 items and offers several floating spellings side by side
            // (REAL, DOUBLE, FLOAT, FLOAT4, FLOAT8), as well as NUMBER both bare and with
            // precision and scale.
            if (match(dialect, "snowflake") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("INTEGER");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("REAL");
                cbDataType.Items.Add("DOUBLE");
                cbDataType.Items.Add("FLOAT");
                cbDataType.Items.Add("FLOAT4");
                cbDataType.Items.Add("FLOAT8");
                cbDataType.Items.Add("NUMBER");
                cbDataType.Items.Add("NUMBER(6,2)");
                cbDataType.Items.Add("NUMBER(10,2)");
                cbDataType.Items.Add("NUMBER(16,4)");
                cbDataType.Items.Add("NUMBER(20,4)");
                cbDataType.Items.Add("NUMBER($PRECISION, $SCALE)");
                cbDataType.Items.Add("CHAR(1)");
                cbDataType.Items.Add("CHAR(4)");
                cbDataType.Items.Add("CHAR(8)");
                cbDataType.Items.Add("CHAR($CHARLEN)");
                cbDataType.Items.Add("VARCHAR(32)");
                cbDataType.Items.Add("VARCHAR(64)");
                cbDataType.Items.Add("VARCHAR(128)");
                cbDataType.Items.Add("VARCHAR(256)");
                cbDataType.Items.Add("VARCHAR($STRLEN)");
                // STRING and TEXT repeat the VARCHAR size steps and placeholder. TEXT is also
                // offered bare with no length.
                cbDataType.Items.Add("STRING(32)");
                cbDataType.Items.Add("STRING(64)");
                cbDataType.Items.Add("STRING(128)");
                cbDataType.Items.Add("STRING(256)");
                cbDataType.Items.Add("STRING($STRLEN)");
                cbDataType.Items.Add("TEXT");
                cbDataType.Items.Add("TEXT(32)");
                cbDataType.Items.Add("TEXT(64)");
                cbDataType.Items.Add("TEXT(128)");
                cbDataType.Items.Add("TEXT(256)");
                cbDataType.Items.Add("TEXT($STRLEN)");
                // BINARY and VARBINARY reuse $STRLEN as their size token, and each is also offered
                // without a size.
                cbDataType.Items.Add("BINARY");
                cbDataType.Items.Add("BINARY($STRLEN)");
                cbDataType.Items.Add("VARBINARY");
                cbDataType.Items.Add("VARBINARY($STRLEN)");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("DATETIME");
                cbDataType.Items.Add("TIME");
                cbDataType.Items.Add("TIMESTAMP");
                cbDataType.Items.Add("TIMESTAMP_LTZ");
                cbDataType.Items.Add("TIMESTAMP_NTZ");
                cbDataType.Items.Add("TIMESTAMP_TZ");
                // VARIANT, OBJECT and ARRAY are added with no parameters.
                cbDataType.Items.Add("VARIANT");
                cbDataType.Items.Add("OBJECT");
                cbDataType.Items.Add("ARRAY");

                return;

            }

            // The Redshift list is written in lower case and has 24 items.
            if (match(dialect, "redshift") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("char(1)");
                cbDataType.Items.Add("char(4)");
                cbDataType.Items.Add("char(8)");
                cbDataType.Items.Add("char($CHARLEN)");
                cbDataType.Items.Add("varchar(32)");
                cbDataType.Items.Add("varchar(64)");
                cbDataType.Items.Add("varchar(128)");
                cbDataType.Items.Add("varchar(256)");
                cbDataType.Items.Add("varchar($STRLEN)");
                // varchar(max) sits beside the $STRLEN form as a literal size keyword. It is the
                // only entry in the method that uses max.
                cbDataType.Items.Add("varchar(max)");
                cbDataType.Items.Add("boolean");
                cbDataType.Items.Add("smallint");
                cbDataType.Items.Add("integer");
                cbDataType.Items.Add("bigint");
                cbDataType.Items.Add("real");
                cbDataType.Items.Add("double precision");
                cbDataType.Items.Add("numeric(6,2)");
                cbDataType.Items.Add("numeric(10,2)");
                cbDataType.Items.Add("numeric(16,4)");
                cbDataType.Items.Add("numeric(20,4)");
                cbDataType.Items.Add("numeric($PRECISION, $SCALE)");
                cbDataType.Items.Add("date");
                cbDataType.Items.Add("timestamp");
                cbDataType.Items.Add("timestamptz");

                return;
            }

            // The Yellowbrick list has 28 items and extends the varchar steps past 256 to 512,
            // 1024 and 4096 before the placeholder.
            if (match(dialect, "yellowbrick") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("char(1)");
                cbDataType.Items.Add("char(4)");
                cbDataType.Items.Add("char(8)");
                cbDataType.Items.Add("char($CHARLEN)");
                cbDataType.Items.Add("varchar(32)");
                cbDataType.Items.Add("varchar(64)");
                cbDataType.Items.Add("varchar(128)");
                cbDataType.Items.Add("varchar(256)");
                cbDataType.Items.Add("varchar(512)");
                cbDataType.Items.Add("varchar(1024)");
                cbDataType.Items.Add("varchar(4096)");
                cbDataType.Items.Add("varchar($STRLEN)");
                cbDataType.Items.Add("boolean");
                cbDataType.Items.Add("smallint");
                cbDataType.Items.Add("integer");
                cbDataType.Items.Add("bigint");
                cbDataType.Items.Add("real");
                cbDataType.Items.Add("double precision");
                cbDataType.Items.Add("numeric(6,2)");
                cbDataType.Items.Add("numeric(10,2)");
                cbDataType.Items.Add("numeric(16,4)");
                cbDataType.Items.Add("numeric(20,4)");
                cbDataType.Items.Add("numeric($PRECISION, $SCALE)");
                // In this list time comes before date. The timestamp entry appears plain and again
                // with each time zone qualifier.
                cbDataType.Items.Add("time");
                cbDataType.Items.Add("date");
                cbDataType.Items.Add("timestamp");
                cbDataType.Items.Add("timestamp with time zone");
                cbDataType.Items.Add("timestamp without time zone");
                


                return;
            }

            // The ClickHouse list has 53 items and mixes upper-case SQL-style names with
            // mixed-case native names. Pairs such as INT and Int32, or DATE and Date, are separate
            // entries, and each keeps its exact case.
            if (match(dialect, "clickhouse") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("VARCHAR");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("INT");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("FLOAT");
                cbDataType.Items.Add("DOUBLE");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("DATE32");
                cbDataType.Items.Add("TIMESTAMP");
                // Composite entries such as Array(UInt8), Map(String, UInt64) and Tuple(s String,
                // i Int64) are complete fixed type expressions with no placeholders.
                cbDataType.Items.Add("Array(UInt8)");
                cbDataType.Items.Add("Bool");
                cbDataType.Items.Add("Date");
                cbDataType.Items.Add("Date32");
                cbDataType.Items.Add("DateTime");
                cbDataType.Items.Add("Decimal(10, 2)");
                // The Enum entries embed their whole value list in the item text, so choosing one
                // takes that list exactly as written.
                cbDataType.Items.Add("Enum16('CDMA' = 1, 'GSM' = 2)");
                cbDataType.Items.Add("Enum8('CDMA' = 1, 'GSM' = 2)");
                cbDataType.Items.Add("Float32");
                cbDataType.Items.Add("Float64");
                cbDataType.Items.Add("Int16");
                cbDataType.Items.Add("Int32");
                cbDataType.Items.Add("Int64");
                cbDataType.Items.Add("Map(String, UInt64)");
                cbDataType.Items.Add("String");
                cbDataType.Items.Add("Tuple(s String, i Int64)");
                cbDataType.Items.Add("UInt8");
                cbDataType.Items.Add("UInt16");
                cbDataType.Items.Add("UInt32");
                cbDataType.Items.Add("UUID");
                // The Nullable(...) block wraps each earlier entry except Array, the two Enums,
                // Map and Tuple, in the same order. That gives 24 nullable entries after the 29
                // plain ones.
                cbDataType.Items.Add("Nullable(VARCHAR)");
                cbDataType.Items.Add("Nullable(SMALLINT)");
                cbDataType.Items.Add("Nullable(INT)");
                cbDataType.Items.Add("Nullable(BIGINT)");
                cbDataType.Items.Add("Nullable(FLOAT)");
                cbDataType.Items.Add("Nullable(DOUBLE)");
                cbDataType.Items.Add("Nullable(DATE)");
                cbDataType.Items.Add("Nullable(DATE32)");
                cbDataType.Items.Add("Nullable(TIMESTAMP)");
                cbDataType.Items.Add("Nullable(Bool)");
                cbDataType.Items.Add("Nullable(Date)");
                cbDataType.Items.Add("Nullable(Date32)");
                cbDataType.Items.Add("Nullable(DateTime)");
                cbDataType.Items.Add("Nullable(Decimal(10, 2))");
                cbDataType.Items.Add("Nullable(Float32)");
                cbDataType.Items.Add("Nullable(Float64)");
                cbDataType.Items.Add("Nullable(Int16)");
                cbDataType.Items.Add("Nullable(Int32)");
                cbDataType.Items.Add("Nullable(Int64)");
                cbDataType.Items.Add("Nullable(String)");
                cbDataType.Items.Add("Nullable(UInt8)");
                cbDataType.Items.Add("Nullable(UInt16)");
                cbDataType.Items.Add("Nullable(UInt32)");
                cbDataType.Items.Add("Nullable(UUID)");

                


                return;
            }

            // The Firebolt list is built from ten base types written three ways: plain, with a
            // NULL suffix, and wrapped as ARRAY(type NULL). That gives 30 items in matching order,
            // so entries 1, 11 and 21 are the same base type.
            if (match(dialect, "firebolt") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("INT");
                cbDataType.Items.Add("INTEGER");
                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("LONG");
                cbDataType.Items.Add("FLOAT");
                cbDataType.Items.Add("DOUBLE");
                cbDataType.Items.Add("VARCHAR");
                cbDataType.Items.Add("DATE");
                cbDataType.Items.Add("TIMESTAMP");
                // The NULL suffix is part of the item string itself, not a separate setting, so a
                // selected value such as INT NULL carries it along.
                cbDataType.Items.Add("BOOLEAN NULL");
                cbDataType.Items.Add("INT NULL");
                cbDataType.Items.Add("INTEGER NULL");
                cbDataType.Items.Add("BIGINT NULL");
                cbDataType.Items.Add("LONG NULL");
                cbDataType.Items.Add("FLOAT NULL");
                cbDataType.Items.Add("DOUBLE NULL");
                cbDataType.Items.Add("VARCHAR NULL");
                cbDataType.Items.Add("DATE NULL");
                cbDataType.Items.Add("TIMESTAMP NULL");
                cbDataType.Items.Add("ARRAY(BOOLEAN NULL)");
                cbDataType.Items.Add("ARRAY(INT NULL)");
                cbDataType.Items.Add("ARRAY(INTEGER NULL)");
                cbDataType.Items.Add("ARRAY(BIGINT NULL)");
                cbDataType.Items.Add("ARRAY(LONG NULL)");
                cbDataType.Items.Add("ARRAY(FLOAT NULL)");
                cbDataType.Items.Add("ARRAY(DOUBLE NULL)");
                cbDataType.Items.Add("ARRAY(VARCHAR NULL)");
                cbDataType.Items.Add("ARRAY(DATE NULL)");
                cbDataType.Items.Add("ARRAY(TIMESTAMP NULL)");
               

                return;
            }

            // The Exasol list adds 47 items. The CHAR sizes are ordered as text (1, 128, 16, 256,
            // and so on) rather than by size, and the box shows them in that order. Here VARCHAR
            // uses the $CHARLEN token rather than $STRLEN.
            if (match(dialect, "exasol") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("BIGINT");
                cbDataType.Items.Add("BOOLEAN");
                cbDataType.Items.Add("CHAR($CHARLEN)");
                cbDataType.Items.Add("CHAR(1)");
                cbDataType.Items.Add("CHAR(128)");
                cbDataType.Items.Add("CHAR(16)");
                cbDataType.Items.Add("CHAR(256)");
                cbDataType.Items.Add("CHAR(32)");
                cbDataType.Items.Add("CHAR(32)");
                cbDataType.Items.Add("CHAR(4)");
                cbDataType.Items.Add("CHAR(64)");
                cbDataType.Items.Add("CHAR(8)");
                cbDataType.Items.Add("DATE");
                // DECIMAL is offered with the placeholder first, then bare, then with the four
                // fixed precision,scale pairs.
                cbDataType.Items.Add("DECIMAL($PRECISION, $SCALE)");
                cbDataType.Items.Add("DECIMAL");
                cbDataType.Items.Add("DECIMAL(6,2)");
                cbDataType.Items.Add("DECIMAL(10,2)");
                cbDataType.Items.Add("DECIMAL(16,4)");
                cbDataType.Items.Add("DECIMAL(20,4)");
                cbDataType.Items.Add("DOUBLE");
                // GEOMETRY and HASHTYPE entries use only fixed arguments and have no placeholder
                // variant.
                cbDataType.Items.Add("GEOMETRY(4)");
                cbDataType.Items.Add("GEOMETRY(8)");
                cbDataType.Items.Add("GEOMETRY(16)");
                cbDataType.Items.Add("GEOMETRY(32)");
                cbDataType.Items.Add("HASHTYPE(8 BYTE)");
                cbDataType.Items.Add("HASHTYPE(16 BYTE)");
                cbDataType.Items.Add("HASHTYPE(32 BYTE)");
                cbDataType.Items.Add("HASHTYPE(64 BYTE)");
                cbDataType.Items.Add("INTEGER");
                // The two INTERVAL entries carry fixed precisions in their text.
                cbDataType.Items.Add("INTERVAL DAY(2) TO SECOND(3)");
                cbDataType.Items.Add("INTERVAL YEAR(2) TO MONTH");
                cbDataType.Items.Add("REAL");
                cbDataType.Items.Add("SMALLINT");
                cbDataType.Items.Add("TIMESTAMP");
                cbDataType.Items.Add("TIMESTAMP WITH LOCAL TIME ZONE");
                cbDataType.Items.Add("VARCHAR($CHARLEN)");
                cbDataType.Items.Add("VARCHAR(1)");
                cbDataType.Items.Add("VARCHAR(4)");
                cbDataType.Items.Add("VARCHAR(8)");
                cbDataType.Items.Add("VARCHAR(16)");
                cbDataType.Items.Add("VARCHAR(32)");
                cbDataType.Items.Add("VARCHAR(64)");
                cbDataType.Items.Add("VARCHAR(128)");
                cbDataType.Items.Add("VARCHAR(256)");
                cbDataType.Items.Add("VARCHAR(512)");
                cbDataType.Items.Add("VARCHAR(1024)");
                cbDataType.Items.Add("VARCHAR($CHARLEN)");

                return;
            }

            // The Synapse list is the longest, at 88 items. Here decimal, money and numeric are
            // also offered without arguments, ahead of the sized families.
            if (match(dialect, "synapse") && cbDataType.Items.Count < 5)
            {

                cbDataType.Items.Add("bigint");
                cbDataType.Items.Add("bit");
                cbDataType.Items.Add("float");
                cbDataType.Items.Add("int");
                cbDataType.Items.Add("real");
                cbDataType.Items.Add("smallint");
                cbDataType.Items.Add("tinyint");
                cbDataType.Items.Add("date");
                cbDataType.Items.Add("datetime");
                cbDataType.Items.Add("datetime2");
                cbDataType.Items.Add("datetimeoffset");
                cbDataType.Items.Add("decimal");
                cbDataType.Items.Add("money");
                cbDataType.Items.Add("numeric");
                cbDataType.Items.Add("sysname");
                cbDataType.Items.Add("uniqueidentifier");
                // Each sized family here starts with its placeholder and then steps from 1, 4 and
                // 8 through 256. Varchar, nvarchar, binary and varbinary continue on to 512 and
                // 1024.
                cbDataType.Items.Add("char($CHARLEN)");
                cbDataType.Items.Add("char(1)");
                cbDataType.Items.Add("char(4)");
                cbDataType.Items.Add("char(8)");
                cbDataType.Items.Add("char(16)");
                cbDataType.Items.Add("char(32)");
                cbDataType.Items.Add("char(64)");
                cbDataType.Items.Add("char(128)");
                cbDataType.Items.Add("char(256)");
                cbDataType.Items.Add("nchar($CHARLEN)");
                cbDataType.Items.Add("nchar(1)");
                cbDataType.Items.Add("nchar(4)");
                cbDataType.Items.Add("nchar(8)");
                cbDataType.Items.Add("nchar(16)");
                cbDataType.Items.Add("nchar(32)");
                cbDataType.Items.Add("nchar(64)");
                cbDataType.Items.Add("nchar(128)");
                cbDataType.Items.Add("nchar(256)");
                cbDataType.Items.Add("decimal($PRECISION, $SCALE)");
                cbDataType.Items.Add("decimal(6,2)");
                cbDataType.Items.Add("decimal(10,2)");
                cbDataType.Items.Add("decimal(16,4)");
                cbDataType.Items.Add("decimal(20,4)");
                cbDataType.Items.Add("numeric($PRECISION, $SCALE)");
                cbDataType.Items.Add("numeric(6,2)");
                cbDataType.Items.Add("numeric(10,2)");
                cbDataType.Items.Add("numeric(16,4)");
                cbDataType.Items.Add("numeric(20,4)");
                cbDataType.Items.Add("varchar($CHARLEN)");
                cbDataType.Items.Add("varchar(1)");
                cbDataType.Items.Add("varchar(4)");
                cbDataType.Items.Add("varchar(8)");
                cbDataType.Items.Add("varchar(16)");
                cbDataType.Items.Add("varchar(32)");
                cbDataType.Items.Add("varchar(64)");
                cbDataType.Items.Add("varchar(128)");
                cbDataType.Items.Add("varchar(256)");
                cbDataType.Items.Add("varchar(512)");
                cbDataType.Items.Add("varchar(1024)");
                cbDataType.Items.Add("nvarchar($CHARLEN)");
                cbDataType.Items.Add("nvarchar(1)");
                cbDataType.Items.Add("nvarchar(4)");
                cbDataType.Items.Add("nvarchar(8)");
                cbDataType.Items.Add("nvarchar(16)");
                cbDataType.Items.Add("nvarchar(32)");
                cbDataType.Items.Add("nvarchar(64)");
                cbDataType.Items.Add("nvarchar(128)");
                cbDataType.Items.Add("nvarchar(256)");
                cbDataType.Items.Add("nvarchar(512)");
                cbDataType.Items.Add("nvarchar(1024)");
                // The binary and varbinary families use $CHARLEN as their size token, the same
                // token as the character types.
                cbDataType.Items.Add("binary($CHARLEN)");
                cbDataType.Items.Add("binary(1)");
                cbDataType.Items.Add("binary(4)");
                cbDataType.Items.Add("binary(8)");
                cbDataType.Items.Add("binary(16)");
                cbDataType.Items.Add("binary(32)");
                cbDataType.Items.Add("binary(64)");
                cbDataType.Items.Add("binary(128)");
                cbDataType.Items.Add("binary(256)");
                cbDataType.Items.Add("binary(512)");
                cbDataType.Items.Add("binary(1024)");
                cbDataType.Items.Add("varbinary($CHARLEN)");
                cbDataType.Items.Add("varbinary(1)");
                cbDataType.Items.Add("varbinary(4)");
                cbDataType.Items.Add("varbinary(8)");
                cbDataType.Items.Add("varbinary(16)");
                cbDataType.Items.Add("varbinary(32)");
                cbDataType.Items.Add("varbinary(64)");
                cbDataType.Items.Add("varbinary(128)");
                cbDataType.Items.Add("varbinary(256)");
                cbDataType.Items.Add("varbinary(512)");
                cbDataType.Items.Add("varbinary(1024)");
                
                return;
            }

            // Spark SQL and Databricks share one list, and either name selects it. Unlike the
            // other branches, the dialect test comes first and the count test is nested inside, so
            // a filled box enters this block and then adds nothing.
            if (match(dialect, "sparksql") || match(dialect, "databricks"))
                {

                 if (cbDataType.Items.Count < 5)
                 {
                    // These 11 entries are capitalised names (String, Short, Long and so on) that
                    // take no length or precision, so none of them carries a placeholder token.
                    cbDataType.Items.Add("String");
                    cbDataType.Items.Add("Short");
                    cbDataType.Items.Add("Integer");
                    cbDataType.Items.Add("Long");
                    cbDataType.Items.Add("Boolean");
                    cbDataType.Items.Add("Double");
                    cbDataType.Items.Add("Float");
                    cbDataType.Items.Add("Date");
                    cbDataType.Items.Add("Timestamp");
                    cbDataType.Items.Add("Byte");
                    cbDataType.Items.Add("Binary");
                    // This return is the method's last statement in either case, so leaving the
                    // block without it would end the call just the same.
                    return;
                }
            }

        }

    }

}
