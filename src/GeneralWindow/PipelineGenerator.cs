/*
 * Builds connected step chains on an open job editor canvas, one chain per table. GenerateExport
 * reads each table's columns through a zero-row query, then places a source, a parquet target and
 * a push step in a row and links them with arrows. GenerateIngestion gets its columns from
 * loadProfileColumns and places a copy step that feeds a table step. Both methods keep the busy
 * cursor on until their loop ends, report and skip tables whose columns can't be read, and then
 * mark the editor unsaved, run its mapping check and report how many chains were made. The private
 * helpers turn profile rows into typed column metadata, and fall back to defaults on bad or
 * missing text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using BRALEVAN.Steps.Common;
using BRALEVAN.Steps.Pipeline;
using BRALEVAN.Steps.Redshift;
using BRALEVAN.UserControls;

namespace BRALEVAN.GeneralWindow;

/// <summary>
/// Stamps out N (JDBCSOURCE → JDBCTARGETPARQUET → PUSHFILE) step chains onto an
/// open job canvas — one per user-selected table. Columns are read with
/// GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate, the target
/// is seeded from transitColumns with a 1:1 column mapping, and steps are
/// placed directly on the canvas.
/// </summary>
internal static class PipelineGenerator
{
    /// <summary>
    /// Each table gets its own row of three steps. The third table (t = 2) sits at y = 100 + 2*100
    /// = 300, with its steps at x = 100, 300 and 500.
    /// </summary>
    public static void GenerateExport(
        JobEditor editor,
        string    connection,
        string    catalog,
        string    schema,
        List<string> tables,
        string    s3Conn,
        string    pathTemplate,
        bool      dedupeByRun)
    {
        // one row per table: source → target → push, columns laid out left→right
        const int colSource = 100;
        const int top       = 100;
        const int colGap    = 200; // horizontal distance between the three steps
        const int rowH      = 100; // vertical distance between table rows
        int generated = 0;
        // The matching CURSOR_ACTIVE sits in the finally block, so the cursor is restored even if
        // building a step throws; the editor updates after the loop are then not reached.
        GlobalVariables.CURSOR_BUSY();
        try
        {
            for (int t = 0; t < tables.Count; t++)
            {
                string table = tables[t];
                // The row is derived from the loop index, not from generated, so a skipped table
                // leaves an empty row on the canvas.
                int row = top + t * rowH;

                List<SmartColumn> cols;
                try
                {
                    // The where 1=0 filter returns no rows, only the column shape; the quoted
                    // identifiers keep the schema and table names exactly as given.
                    cols = GlobalVariables.getOnstageIntegratorColumnNamesFromTableTemplate(
                        "SPARKSQL", connection, catalog, schema, table,
                        "SELECT * FROM \"" + schema + "\".\"" + table + "\" where 1=0");
                }
                catch (SystemException e)
                {
                    editor.error("Skipped " + table + ": cannot read columns — " + e.Message);
                    // The table is skipped before any step is created, so generated counts only
                    // tables that got all three steps.
                    continue;
                }
                // A null or empty column list is skipped the same way, because a chain with no
                // columns would have nothing to map.
                if (cols == null || cols.Count == 0)
                {
                    editor.error("Skipped " + table + ": no columns returned.");
                    continue;
                }

                // --- JDBCSOURCE: table through its connection
                JdbcSource src = (JdbcSource)StepProvider.getStep(editor.jobItem, editor.canvas,
                                                                   "JDBCSOURCE", colSource, row);
                src.sourceConnection     = connection;
                src.sourceCatalog        = catalog;
                src.sourceSchema         = schema;
                src.sourceTable          = table;
                // The Ref fields get the same values as the plain source fields, and isSourceSame
                // is set as the string "True", not a bool.
                src.sourceConnectionRef  = connection;
                src.sourceCatalogRef     = catalog;
                src.sourceSchemaRef      = schema;
                src.sourceTableRef       = table;
                src.isSourceSame         = "True";
                src.partitionType        = "manual";
                // The partition list is replaced by a single always-true condition, so manual
                // partitioning yields one partition.
                src.sourcePartition.Clear();
                src.sourcePartition.Add("WHERE 1=1");

                string projection = "";
                foreach (SmartColumn sc in cols)
                {
                    // names starting with '_' or holding improper characters get a proper alias
                    string name = sc.tbColumnName.Text;
                    string item = name;
                    // This alias rule must match the one used for the target columns below;
                    // otherwise the aliased source names would not line up with the transit names.
                    // For example, a column "_id" is selected as "\"_id\" AS " plus its proper
                    // alias.
                    if (name.StartsWith("_") || GlobalVariables.hasImproperCharacters(name))
                        item = "\"" + name + "\" AS " + GlobalVariables.getProperColumnAlias(name);
                    // The first item gets a newline and indent, and every later item gets a
                    // leading comma. Columns a and b give "\n  a\n  ,b".
                    projection += (projection.Length == 0 ? "\n  " : "\n  ,") + item;
                }
                // The $EXTRACT_CONDITION token stays literally at the end of the query, after the
                // FROM clause.
                src.sourceSQL = "SELECT " + projection + "\nFROM \"" + schema + "\".\"" + table + "\"\n$EXTRACT_CONDITION";

                // The output columns are reduced to one placeholder entry, not one entry per table
                // column.
                src.outputColumns.Clear();
                src.outputColumns.Add(new ColumnMeta("InternalDataMapping", "InternalDataType"));
                src.setStepName("SRC." + table);

                // --- JDBCTARGETPARQUET: same columns, source-named so mapping is 1:1
                JdbcTargetParquet tgt = (JdbcTargetParquet)StepProvider.getStep(editor.jobItem, editor.canvas,
                                                                                "JDBCTARGETPARQUET", colSource + colGap, row);
                // The thread count is stored as the string "1".
                tgt.threads = "1";
                tgt.transitColumns.Clear();
                tgt.columnMapper.clear();
                foreach (SmartColumn sc in cols)
                {
                    // Each target column starts from sc.clone() and is retyped for SPARKSQL before
                    // its ColumnMeta is taken.
                    SmartColumn transit = sc.clone();
                    transit.setOnstageDataType("SPARKSQL");
                    ColumnMeta cm = transit.getColumnMeta();
                    string srcName = sc.tbColumnName.Text;
                    if (srcName.StartsWith("_") || GlobalVariables.hasImproperCharacters(srcName))
                        cm.columnName = GlobalVariables.getProperColumnAlias(srcName);
                    tgt.transitColumns.Add(cm);
                    // Each link maps a name to itself. Because the alias is applied before this,
                    // both ends use the alias whenever the source name needed one.
                    tgt.columnMapper.addLink(cm.columnName, cm.columnName);
                }
                tgt.setStepName("TGT." + table);

                // --- PUSHFILE: object titled after the table; watermark optional
                PushFile push = (PushFile)StepProvider.getStep(editor.jobItem, editor.canvas,
                                                               "PUSHFILE", colSource + 2 * colGap, row);
                push.connection_name    = s3Conn;
                // The placeholders are replaced in order, and $DATABASE and $CATALOG both receive
                // catalog. With "exports/$SCHEMA/$TABLE", schema sales and table orders, the path
                // becomes "exports/sales/orders".
                push.destination_path   = pathTemplate
                    .Replace("$DATABASE", catalog)
                    .Replace("$CATALOG",  catalog)
                    .Replace("$SCHEMA",   schema)
                    .Replace("$TABLE",    table);
                push.isWatermarkEnabled = dedupeByRun;
                push.setStepName("PUSH." + table);

                // Arrows run source to target, then target to push, giving the chain's order.
                new StepArrow(editor.canvas, src, tgt);
                new StepArrow(editor.canvas, tgt, push);
                generated++;
            }
        }
        finally
        {
            GlobalVariables.CURSOR_ACTIVE();
        }

        // This runs even when generated is 0, so a run where every table was skipped still marks
        // the editor unsaved.
        editor.isSaved = false;
        editor.checkMapping();
        // Each generated table adds exactly three steps, hence generated * 3.
        editor.info("Generated " + generated + " pipeline(s) — " + (generated * 3) + " steps. Review, then Save/Deploy.");
    }

    /// <summary>
    /// Stamps out N (COPYINTORS → TABLE) chains fed by the exported output of a
    /// source job. Columns come from the profile contract
    /// (v_sql_profile_column): name + source type mapped to a parquet-safe
    /// Redshift type, so COPY loads the file 1:1 by column name.
    /// </summary>
    public static void GenerateIngestion(
        JobEditor editor,
        string sourceJob,
        List<GenerateIngestionWindow.IngestItem> items,
        string s3Conn,
        string db,
        string schema,
        bool isIAM,
        bool isCreate,
        bool useFirstColAsKey)
    {
        // The columns are wider than in the export layout: the copy step is at x = 100 and the
        // table step at x = 340, and item r sits at y = 100 + 110*r.
        const int colCopy  = 100;
        const int top      = 100;
        const int colGap   = 240;
        const int rowH     = 110;
        int generated = 0;
        GlobalVariables.CURSOR_BUSY();
        try
        {
            for (int r = 0; r < items.Count; r++)
            {
                GenerateIngestionWindow.IngestItem it = items[r];
                int row = top + r * rowH;
                string table = it.Table;

                string profileName;
                // The helper returns an empty list on every failure or missing profile, so this
                // single count check covers all of those cases; profileName may be empty then.
                List<ColumnMeta> cols = loadProfileColumns(editor, sourceJob, table, out profileName);
                if (cols.Count == 0)
                {
                    editor.error("Skipped " + table + ": no profile columns found for job " + sourceJob + ".");
                    continue;
                }

                // --- COPYINTORS: exported file → connection
                CopyIntoRS copy = (CopyIntoRS)StepProvider.getStep(editor.jobItem, editor.canvas,
                                                                   "COPYINTORS", colCopy, row);
                copy.connection     = s3Conn;
                // With the watermark on, the path becomes a token built from the source job and
                // the push step id, e.g. job J and step 7 give "$WM{J::7}". Otherwise the item's
                // literal object path is used.
                copy.objectPath     = it.WatermarkEnabled
                    ? "$WM{" + sourceJob + "::" + it.PushStepId + "}"
                    : it.ObjectPath;
                copy.format         = "parquet";
                copy.formatOptions  = "";
                copy.profileName    = profileName;
                copy.isIAM          = isIAM;
                copy.outputColumns.Clear();
                // The copy step's output list is rebuilt with cm.clone() for each profile column,
                // in profile order.
                foreach (ColumnMeta cm in cols)
                    copy.outputColumns.Add(cm.clone());
                copy.setStepName("COPY." + table);

                // --- TABLE: target table titled after the table; create or load into existing
                Steps.CommonTransform.MppTable tgt = (Steps.CommonTransform.MppTable)StepProvider.getStep(editor.jobItem, editor.canvas,
                                                                                "TABLE", colCopy + colGap, row);
                tgt.database   = db;
                tgt.schema     = schema;
                tgt.table      = table;
                // isCreate and isExisting are always set opposite to each other.
                tgt.isCreate   = isCreate;
                tgt.isExisting = !isCreate;
                tgt.isTemp     = false;
                // isCDC follows useFirstColAsKey, and the loop below marks only index 0 as key, in
                // both the input and output lists.
                tgt.isCDC      = useFirstColAsKey;
                tgt.inputColumns.Clear();
                tgt.outputColumns.Clear();
                for (int i = 0; i < cols.Count; i++)
                {
                    // The input and output lists each get their own clone of the column.
                    ColumnMeta inCol = cols[i].clone();
                    ColumnMeta outCol = cols[i].clone();
                    if (useFirstColAsKey && i == 0)
                    {
                        // first column becomes the key
                        inCol.isKey  = true;
                        outCol.isKey = true;
                    }
                    tgt.inputColumns.Add(inCol);
                    tgt.outputColumns.Add(outCol);
                }
                // The table step is named with the bare table name, unlike the prefixed COPY.
                // name.
                tgt.setStepName(table);

                new StepArrow(editor.canvas, copy, tgt);
                generated++;
            }
        }
        finally
        {
            GlobalVariables.CURSOR_ACTIVE();
        }

        editor.isSaved = false;
        editor.checkMapping();
        // Each ingestion chain adds two steps, hence generated * 2.
        editor.info("Generated " + generated + " ingestion pipeline(s) — " + (generated * 2) + " steps. Review, then Save/Deploy.");
    }

    /// <summary>
    /// Reads the sql-profile contract for one table: picks the newest
    /// v_sql_profile_table row whose profile_name is under the source job and
    /// matches the table, then loads its column rows as parquet-safe Redshift
    /// ColumnMetas.
    /// </summary>
    private static List<ColumnMeta> loadProfileColumns(JobEditor editor, string sourceJob, string table, out string profileName)
    {
        // profileName is set first so it has a value on every return path, including the catch.
        profileName = "";
        List<ColumnMeta> cols = new List<ColumnMeta>();
        try
        {
            // Single quotes are doubled so a name such as O'Brien stays inside the SQL literal as
            // O''Brien.
            string job = sourceJob.Replace("'", "''");
            string tbl = table.Replace("'", "''");
            // The like pattern matches profile names that start with the job name and a dot. upper
            // on both sides makes the table match ignore case, and ordering by profile_id desc
            // puts the highest id first.
            TableMatrix discovery = GlobalVariables.getAbcTableMatrix(
                "select profile_id, profile_name from public.v_sql_profile_table "
                + "where profile_name like '" + job + ".%' and upper(data_object_name) = upper('" + tbl + "') "
                + "order by profile_id desc", true);
            // Data rows start at index 1, as the column loop also assumes, so fewer than two rows
            // means no matching profile.
            if (discovery == null || discovery.rowCount < 2) return cols;

            // getTuple takes the column first and the row second: profile_id is column 0 and
            // profile_name column 1, read from the top data row.
            string pidText = discovery.getTuple(0, 1);
            profileName    = (discovery.getTuple(1, 1) ?? "").Trim();
            if (pidText == null) pidText = "";
            long profileId;
            // A non-numeric id returns an empty list, but profileName may already hold the matched
            // name.
            if (!long.TryParse(pidText.Trim(), out profileId)) return cols;

            // profileId is a parsed long, so only a number is joined into this query.
            TableMatrix t = GlobalVariables.getAbcTableMatrix(
                "select column_order, column_name, column_data_type, column_length, column_decimal_digits "
                + "from public.v_sql_profile_column where profile_id = " + profileId + " order by column_order", true);
            if (t == null) return cols;

            for (int r = 1; r < t.rowCount; r++)
            {
                string name = t.getTuple(1, r);
                // Rows with a null or blank name are skipped without affecting the others.
                if (name == null || name.Trim().Length == 0) continue;
                int sqlType = parseProfileSqlTypeId(t.getTuple(2, r));
                int len     = parseIntSafe(t.getTuple(3, r));
                int scale   = parseIntSafe(t.getTuple(4, r));
                // The SmartColumn is only a vehicle for the REDSHIFT onstage type; its dataType is
                // then overwritten with the parquet-safe type.
                SmartColumn sc = new SmartColumn(name, "");
                sc.sqlType = sqlType;
                sc.length  = len;
                sc.scale   = scale;
                sc.setOnstageDataType("REDSHIFT");
                ColumnMeta cm = sc.getColumnMeta();
                cm.dataType = parquetRedshiftType(sqlType, len);
                cols.Add(cm);
            }
        }
        catch (SystemException e)
        {
            // The error is reported, and the list is returned with whatever rows were added before
            // the exception.
            editor.error("Profile lookup failed for " + table + ": " + e.Message);
        }
        return cols;
    }

    /// <summary>
    /// Maps a profile SQL type id to a parquet-safe Redshift type; timezone-aware
    /// timestamps map to timestamp, anything unrecognised to a bounded varchar.
    /// </summary>
    private static string parquetRedshiftType(int sqlType, int rawLen)
    {
        if (sqlType == 2014 || sqlType == -155) sqlType = SQLTypes.TIMESTAMP;   // timestamp with time zone / datetimeoffset → timestamp
        if (sqlType == SQLTypes.BIT || sqlType == SQLTypes.BOOLEAN) return "boolean";
        if (sqlType == SQLTypes.TINYINT || sqlType == SQLTypes.SMALLINT || sqlType == SQLTypes.INTEGER) return "integer";
        if (sqlType == SQLTypes.BIGINT) return "bigint";
        if (sqlType == SQLTypes.REAL) return "real";
        // NUMERIC and DECIMAL also become double precision, so their scale is not carried over.
        if (sqlType == SQLTypes.FLOAT || sqlType == SQLTypes.DOUBLE || sqlType == SQLTypes.NUMERIC || sqlType == SQLTypes.DECIMAL) return "double precision";
        if (sqlType == SQLTypes.DATE) return "date";
        if (sqlType == SQLTypes.TIMESTAMP) return "timestamp";
        // The length is clamped to between 1 and 65535, with 256 used for unset lengths: 0 gives
        // varchar(256), 70000 gives varchar(65535) and 100 gives varchar(100).
        int len = rawLen;
        if (len < 1) len = 256;
        if (len > 65535) len = 65535;
        return "varchar(" + len + ")";
    }

    /// <summary>
    /// The id is taken from the text before the first '|', if there is one, so "12|x" gives 12.
    /// Null or unparsable text falls back to SQLTypes.VARCHAR.
    /// </summary>
    private static int parseProfileSqlTypeId(string raw)
    {
        try
        {
            if (raw == null) return SQLTypes.VARCHAR;
            int v;
            if (int.TryParse((raw.Contains("|") ? raw.Split('|')[0] : raw).Trim(), out v))
                return v;
        }
        catch { }
        return SQLTypes.VARCHAR;
    }

    /// <summary>
    /// Null, blank or non-numeric text gives 0, and " 42 " gives 42. A length of 0 then becomes
    /// varchar(256) in parquetRedshiftType.
    /// </summary>
    private static int parseIntSafe(string s)
    {
        int v;
        return (s != null && int.TryParse(s.Trim(), out v)) ? v : 0;
    }
}
