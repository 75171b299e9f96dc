using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRALEVAN
{
    public partial class GlobalVariables
    {
        /// <summary>
        /// Being const, these values are compiled into any assembly that reads them, so those
        /// assemblies need a rebuild when they change.
        /// </summary>
        public const string APPVERSION = "24.12.0";
        public const string APPRELEASEDATE = "20241201";

        // connection kinds the dataset-attribute lookups are asked for
        public enum DBTypes { JDBC, CLOUD }

        // replaced by loadBatchTypeCodes after login
        public static List<string> BatchTypeCodes = new List<string> { "ONREQ" };
        public static bool OnstageReadUncommitted = false;
        public static string HADOOP_AGENT_ID = "";
        public static string HDFS_FS_PREFIX = "";
        public static string query_message = "";

        /// <summary>
        /// Seven units, so GetBytesReadable stops dividing at EB. A long holds at most about 8 EB,
        /// so the last unit always suffices.
        /// </summary>
        public static readonly string[] sizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB" };
        // object types GetMaestroDataObjects may list
        public static readonly List<string> validFSItemTypes = new List<string> { "File", "Directory", "Folder", "Table", "View", "S3File", "S3Directory" };
        // "mask" marks a column to hash; the others are labels a column can carry
        public static readonly List<string> DATAMASK_TAGS = new List<string> { "mask", "pii", "phi", "pci", "gdpr", "sensitive" };

        public static readonly Thickness thickness0 = new Thickness(0);
        public static readonly Thickness thickness1 = new Thickness(1);

        // values kept for the rest of the session, e.g. the last path picked per connection
        private static readonly Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // upper-case step type (or window name minus "Window") -> PackIconMaterialKind name
        private static readonly Dictionary<string, string> stepIconKinds = new Dictionary<string, string>
        {
            { "JOB", "Briefcase" }, { "JOBSTEP", "BriefcaseOutline" }, { "PARALLEL", "ArrowSplitVertical" }, { "PARALLELJOBS", "ArrowSplitVertical" },
            { "CONDUCTOR", "Sitemap" }, { "CONTROLTEST", "ScaleBalance" }, { "BELL", "Bell" }, { "WRITEINCIDENT", "AlertCircle" },
            { "FILEWATCH", "FileEye" }, { "JDBCWATCH", "DatabaseEye" }, { "SCRIPTWATCH", "ScriptTextOutline" }, { "WATERMARK", "Water" },
            { "FTP", "FolderNetwork" }, { "SFTP", "FolderKeyNetwork" }, { "SSH", "Console" }, { "SWITCH", "SourceBranch" },
            { "SETVARIABLE", "Variable" }, { "SYNC", "Sync" }, { "SMARTSCRIPT", "ScriptText" }, { "SQLSCRIPT", "DatabaseEdit" },
            { "SQLMETRICS", "ChartBar" }, { "METAPROFILE", "TableSearch" },
            { "PUSHFILE", "FileUpload" }, { "PULLFILE", "FileDownload" }, { "WRITEFILE", "FileEdit" }, { "FILESTAGE", "FileMove" },
            { "FILESCANNER", "FileFind" }, { "REMOTEFILESCANNER", "FileFindOutline" }, { "FLATFILE", "FileTableOutline" },
            { "FILE", "File" }, { "FOLDER", "Folder" }, { "DIRECTORY", "Folder" }, { "S3FILE", "FileCloud" },
            { "LOCAL_FILE", "FolderSync" }, { "SPARKDATACACHE", "Memory" }, { "DATAFRAME", "TableLarge" },
            { "DATAFRAME2S3", "CloudUpload" }, { "EXPORTS3", "CloudUploadOutline" }, { "SFTP2S3", "CloudUpload" }, { "SNOWSCHEMA2S3", "CloudUpload" },
            { "EXPORT", "Export" }, { "JDBCSCHEMA2PRQ", "DatabaseExport" }, { "S32FIRESCHEMA", "Fire" }, { "S32CLICKSCHEMA", "DatabaseImport" },
            { "SYNAPSEPROFILELOADER", "MicrosoftAzure" }, { "REDSHIFTSTAGE", "Aws" }, { "COPYINTORS", "DatabaseImport" },
            { "JDBCSOURCE", "DatabaseArrowRight" }, { "DATASOURCE", "DatabaseExport" }, { "SFSOURCE", "Salesforce" }, { "WRITEJDBC", "DatabaseImport" },
            { "JDBCTARGETNETEZZA", "DatabaseImport" }, { "JDBCTARGETSNOWFLAKE", "DatabaseImport" }, { "JDBCTARGETGREENPLUM", "DatabaseImport" },
            { "JDBCTARGETREDSHIFT", "DatabaseImport" }, { "JDBCTARGETDATABRICKS", "DatabaseImport" }, { "JDBCTARGETYELLOWBRICK", "DatabaseImport" },
            { "JDBCTARGETCLICKHOUSE", "DatabaseImport" }, { "JDBCTARGETEXASOL", "DatabaseImport" }, { "JDBCTARGETSYNAPSE", "DatabaseImport" },
            { "JDBCTARGETHDFS", "Elephant" }, { "JDBCTARGETPARQUET", "FileTableOutline" },
            { "ONSTAGE", "DatabaseArrowDown" }, { "ONSTAGE2", "DatabaseArrowDown" }, { "SPARKONSTAGE", "DatabaseArrowDown" }, { "NZONSTAGE", "DatabaseArrowDown" },
            { "ONSTAGEDELTA", "Delta" }, { "ONSTAGEGROUP", "TableMultiple" }, { "REDSHIFTONSTAGEGROUP", "TableMultiple" },
            { "CHGROUPLOADER", "TableMultiple" }, { "EXAGROUPLOADER", "TableMultiple" }, { "FBGROUPLOADER", "TableMultiple" }, { "GPGROUPLOADER", "TableMultiple" },
            { "NZGROUPLOADER", "TableMultiple" }, { "RSGROUPLOADER", "TableMultiple" }, { "SQLGROUPLOADER", "TableMultiple" }, { "SNOWGROUPLOADER", "TableMultiple" },
            { "SPARKGROUPLOADER", "TableMultiple" }, { "YBGROUPLOADER", "TableMultiple" },
            { "FILELOADER", "FileImport" }, { "CHFILELOADER", "FileImport" }, { "DASHFILELOADER", "FileImport" }, { "GPFILELOADER", "FileImport" },
            { "NZFILELOADER", "FileImport" }, { "RSFILELOADER", "FileImport" }, { "SQLFILELOADER", "FileImport" }, { "SNOWFILELOADER", "FileImport" },
            { "YBFILELOADER", "FileImport" }, { "SYNAPSEFILELOADER", "FileImport" },
            { "TABLE", "Table" }, { "MPPTABLE", "Table" }, { "VIEW", "TableEye" }, { "JOIN", "SetCenter" }, { "MPPJOIN", "SetCenter" },
            { "UNION", "SetAll" }, { "MINUS", "SetLeft" }, { "DEDUPE", "ContentDuplicate" }, { "FILTER", "Filter" }, { "PIVOT", "TablePivot" },
            { "FUNCTION", "Function" }, { "FUNCTION2", "FunctionVariant" }, { "AGGREGATE", "Sigma" }, { "AGGREGATE2", "Sigma" },
            { "SCD1", "TableEdit" }, { "GENERALSCD1", "TableEdit" }, { "SCD2", "TableClock" }, { "GENERALSCD2", "TableClock" }, { "SCD4", "TableSync" },
            { "DATAMASK", "Incognito" }, { "MLFEATURETRAINER", "Brain" }, { "MLFEATUREPREDICTOR", "CrystalBall" },
            { "MLFEATUREENGINEER", "Cogs" }, { "MLPOLYFEATUREENGINEER", "LayersTriple" }, { "STEPARROW", "ArrowRight" },
            { "NETEZZA", "Database" }, { "GREENPLUM", "Database" }, { "DASHDB", "Database" }, { "POSTGRES", "Database" }, { "XTREMEDATA", "Database" },
            { "YELLOWBRICK", "Database" }, { "CLICKHOUSE", "Database" }, { "EXASOL", "Database" }, { "DATABRICKS", "Database" },
            { "REDSHIFT", "Aws" }, { "SNOWFLAKE", "Snowflake" }, { "FIREBOLT", "Fire" }, { "SYNAPSE", "MicrosoftAzure" }, { "SQLWAREHOUSE", "MicrosoftAzure" },
            { "SPARKSQL", "Flash" }, { "HADOOP", "Elephant" }, { "HADOOP_SPARK", "Flash" }, { "HADOOP_PIG", "Pig" }, { "PIPELINE", "Pipe" },
            { "PROCESS_SUCCESS", "CheckCircle" }, { "PROCESS_FAILED", "CloseCircle" }, { "PROCESS_SKIPPED", "SkipNextCircle" }, { "PROCESS_HOURGLASS", "TimerSand" },
        };

        // Server results come as compressed UTF-8 text: gzip, a zip archive (first entry) or zlib.
        public static string zipUnCompress(byte[] data)
        {
            // Null or empty input gives "" rather than an exception.
            if (data == null || data.Length == 0) return "";
            MemoryStream input = new MemoryStream(data);
            Stream text;
            // Only the first two bytes choose the format. 1F 8B is the gzip header, "PK" a zip
            // archive, and anything else is read as zlib, which throws InvalidDataException if it
            // is not zlib data. The Length > 1 test guards data[1]; data[0] is always present
            // after the check above.
            if (data[0] == 0x1f && data.Length > 1 && data[1] == 0x8b) text = new GZipStream(input, CompressionMode.Decompress);
            else if (data[0] == (byte)'P' && data.Length > 1 && data[1] == (byte)'K') text = new ZipArchive(input, ZipArchiveMode.Read).Entries[0].Open();
            else text = new ZLibStream(input, CompressionMode.Decompress);
            // Disposing the reader also disposes the decompression stream it wraps.
            using (StreamReader reader = new StreamReader(text, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        // Queues the agent command on the agent connection, waits for the answer and unpacks it.
        public static MetaResponse runMetaCommand(JobEditor job, AgentArg agentArg, string agentConnection)
        {
            // Set before the try, so the finally pairs every successful CURSOR_BUSY with
            // CURSOR_ACTIVE, also on timeout or RPC failure.
            CURSOR_BUSY();
            try
            {
                // From here the calling thread blocks until an answer arrives or the wait runs
                // out.
                long requestId = MaestroServerRPC.client.addRequest(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, agentConnection, agentArg.getArgData());
                // up to 30 waits of 10 seconds each on the server
                for (int i = 0; !MaestroServerRPC.client.isResponseReadyTimeout(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, requestId, 10); i++)
                {
                    // i runs from 0 to 29, so the throw comes on the 30th unanswered check, about
                    // 300 seconds in.
                    if (i >= 29) throw new TimeoutException("No answer to " + agentArg.getString("meta_type") + " from " + agentConnection);
                }
                MetaResponse response = new MetaResponse(MaestroServerRPC.client.getResponseCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, requestId));
                // A failure is only reported when a job is given. The response is returned either
                // way, so callers still have to check isSuccess.
                if (!response.isSuccess() && job != null)
                {
                    job.error(agentArg.getString("meta_type") + " failed\n" + response.getDebugLines());
                }
                return response;
            }
            finally { CURSOR_ACTIVE(); }
        }

        // Column lines "name|type|size|precision|scale" of a query template run on the connection.
        public static List<SmartColumn> getOnstageIntegratorColumnNamesFromTableTemplate(string jobType, string connection, string catalog, string schema, string table, string queryTemplate)
        {
            List<SmartColumn> columns = new List<SmartColumn>();
            foreach (string line in MaestroServerRPC.client.getOnstageIntegratorColumnNamesFromTableTemplate(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, catalog, schema, table, queryTemplate))
            {
                columns.Add(new IntegratorColumn(jobType, line).getSmartColumn());
            }
            return columns;
        }

        public static List<SmartColumn> getMppColumnNamesTable(string connection, string jobType, string catalog, string schema, string table)
        {
            return getMppColumns(jobType, MaestroServerRPC.client.getMppColumnNamesTable(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, jobType, catalog, schema, table));
        }

        public static List<SmartColumn> getMppColumnNamesView(string connection, string jobType, string catalog, string schema, string view)
        {
            return getMppColumns(jobType, MaestroServerRPC.client.getMppColumnNamesView(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, jobType, catalog, schema, view));
        }

        // The rows are a column catalogue (COLUMN_NAME, DATA_TYPE, TYPE_NAME, COLUMN_SIZE, ...);
        // each column keeps its native type, sized when the type name carries no size.
        private static List<SmartColumn> getMppColumns(string jobType, string[] rows)
        {
            List<SmartColumn> columns = new List<SmartColumn>();
            ColumnMatrix matrix = new ColumnMatrix(rows);
            foreach (string name in matrix.getColumnNamesMatrix())
            {
                // These casts are unchecked by default, so a long outside int range wraps instead
                // of throwing.
                int sqlType = (int)matrix.getSQLDataTypeLong(name);
                int size = (int)matrix.getColumnSizeLong(name);
                int scale = (int)matrix.getDecimalDigitsLong(name);
                string dataType = matrix.getSourceDataType(name);
                // Example: "VARCHAR" with size 100 becomes "VARCHAR(100)", and "NUMERIC" with size
                // 12 and scale 2 becomes "NUMERIC(12,2)". "VARCHAR(100)" and types such as INTEGER
                // stay as they are.
                if (!dataType.Contains("("))
                {
                    if (sqlType == SQLTypes.CHAR || sqlType == SQLTypes.VARCHAR || sqlType == SQLTypes.NCHAR || sqlType == SQLTypes.NVARCHAR) dataType += "(" + size + ")";
                    else if (sqlType == SQLTypes.NUMERIC || sqlType == SQLTypes.DECIMAL) dataType += "(" + size + "," + scale + ")";
                }
                SmartColumn column = new SmartColumn(name, dataType);
                column.sqlType = sqlType;
                column.length = size;
                column.scale = scale;
                column.jobType = jobType;
                columns.Add(column);
            }
            return columns;
        }

        // A connection listed among the general (cloud) connections is CLOUD, any other JDBC.
        public static DBTypes getConnectionDialect(string connection)
        {
            // A null list counts as empty, so the connection is then JDBC.
            foreach (string general in MaestroServerRPC.client.getGeneralConnections(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "*") ?? new string[0])
            {
                if (match(general, connection)) return DBTypes.CLOUD;
            }
            return DBTypes.JDBC;
        }

        // MASTER first, then the other servers, as the job editor lists them.
        public static List<string> getMaestroServers()
        {
            List<string> servers = new List<string> { "MASTER" };
            // The query leaves out the master row, so MASTER is never listed twice. A null result
            // leaves just MASTER.
            servers.AddRange(getQueryValueTupleList("select server_name from public.t_maestro_servers where is_master = false order by 1") ?? new string[0]);
            return servers;
        }

        // The system setting default_launch_command_<jobtype>, else default_launch_command.
        public static string getDefaultLaunchCommand(string jobType)
        {
            // Both sides are compared in lower case. The longer name sorts first, so
            // "default_launch_command_spark" (28 characters) wins over "default_launch_command"
            // (22) when both exist. A null job type gives "default_launch_command_", which matches
            // no row, so only the general setting can be picked.
            string name = "default_launch_command_" + sqlQuote((jobType ?? "").Trim().ToLower());
            return MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC",
                "select param_value from public.t_system_settings where lower(param_name) in ('" + name + "','default_launch_command') order by length(param_name) desc limit 1");
        }

        // "" when nothing was stored under the name.
        public static string getProperty(string name)
        {
            string value;
            // A null name looks up the "" key, and lookups ignore case.
            return properties.TryGetValue(name ?? "", out value) ? value : "";
        }

        public static void setProperty(string name, string value)
        {
            // A null value is stored as "", so getProperty never returns null.
            properties[name ?? ""] = value ?? "";
        }

        // Registers (or replaces) a schema-to-storage profile in public.pipe_schema2s3.
        public static void registerPipeSchema2s3(string profileName, string pipeType, string pipeSubType, string connection, string objectPath, string watermark, string keys, string originalAttributes)
        {
            List<string> queries = new List<string>();
            // Deleting first means a repeated registration replaces the row instead of adding a
            // second one under the same profile name.
            queries.Add("delete from public.pipe_schema2s3 where profile_name='" + sqlQuote(profileName) + "'");
            queries.Add("insert into public.pipe_schema2s3(profile_name, pipe_type, pipe_sub_type, source_connection, data_object_path, watermark_column, key_columns, original_attributes, updated_ts) values ('"
                + sqlQuote(profileName) + "','" + sqlQuote(pipeType) + "','" + sqlQuote(pipeSubType) + "','" + sqlQuote(connection) + "','" + sqlQuote(objectPath) + "','"
                + sqlQuote(watermark) + "','" + sqlQuote(keys) + "','" + sqlQuote(originalAttributes) + "', now())");
            executeAbcQuery(queries);
        }

        private static string sqlQuote(string value)
        {
            // Each quote is doubled for a SQL string literal, e.g. O'Neil becomes O''Neil. Null
            // becomes "", so null and empty are stored alike.
            return value == null ? "" : value.Replace("'", "''");
        }

        // digits only
        public static void setNumberRule(TextBox textBox)
        {
            // ASCII digits only, so no sign, decimal point or group separator can be entered.
            setInputRule(textBox, c => c >= '0' && c <= '9');
        }

        // letters, digits and underscore only
        public static void enforceProperName(TextBox textBox)
        {
            setInputRule(textBox, c => isAlphaNumeric(c) || c == '_');
        }

        // Blocks typed, space and pasted characters that the rule does not allow.
        private static void setInputRule(TextBox textBox, Func<char, bool> allowed)
        {
            // Each call adds handlers that are never removed, so a box given two rules accepts
            // only characters both allow.
            textBox.PreviewTextInput += (s, e) => { if (!e.Text.All(allowed)) e.Handled = true; };
            // A WPF TextBox does not raise PreviewTextInput for the space key, so space is checked
            // here.
            textBox.PreviewKeyDown += (s, e) => { if (e.Key == Key.Space && !allowed(' ')) e.Handled = true; };
            DataObject.AddPastingHandler(textBox, (s, e) =>
            {
                // A paste with no Unicode text, such as an image or a file list, is cancelled as
                // well.
                string text = e.DataObject.GetData(DataFormats.UnicodeText) as string;
                if (text == null || !text.All(allowed)) e.CancelCommand();
            });
        }

        // Sizes the window to a share of the screen's work area and centres it.
        public static void adjustDisplaySize(double ratio, Window window)
        {
            Rect area = SystemParameters.WorkArea;
            // Example: ratio 0.8 on a 1920 x 1040 work area gives 1536 x 832, placed 192 in from
            // the left and 104 down from the top of the area.
            window.Width = area.Width * ratio;
            window.Height = area.Height * ratio;
            window.Left = area.Left + (area.Width - window.Width) / 2;
            window.Top = area.Top + (area.Height - window.Height) / 2;
        }

        public static string GetBytesReadable(long bytes)
        {
            // The value is cast to double before Abs, so long.MinValue does not overflow.
            // Examples: 500 gives "500 bytes", 1536 gives "1.5 KB", -2048 gives "-2 KB".
            double value = Math.Abs((double)bytes);
            int place = 0;
            while (value >= 1024 && place < sizeSuffixes.Length - 1)
            {
                value /= 1024;
                place++;
            }
            // For non-negative sizes the sign argument is null, which string.Format writes as
            // nothing.
            return string.Format("{0}{1:0.##} {2}", bytes < 0 ? "-" : null, value, sizeSuffixes[place]);
        }

        // Comma-joined names, e.g. the key columns of a table.
        public static string flatten_schema_path(string[] names)
        {
            // Example: { " a ", "", "b" } gives "a,b".
            return names == null ? "" : string.Join(",", names.Where(n => !string.IsNullOrWhiteSpace(n)).Select(n => n.Trim()));
        }

        public static ColumnMeta getColumn(List<ColumnMeta> columns, string columnName)
        {
            // Only the first matching column is returned, and null when none matches.
            return columns == null ? null : columns.FirstOrDefault(c => c.match(columnName));
        }

        public static void removeSelected(ListBox listBox)
        {
            // The selection is copied first, because removing items while enumerating
            // SelectedItems throws InvalidOperationException.
            foreach (object item in listBox.SelectedItems.Cast<object>().ToList())
            {
                listBox.Items.Remove(item);
            }
        }

        // Blank text gives an empty list.
        public static List<string> split(string data, char delimiter)
        {
            // Empty parts are kept: "a, b,,c" gives "a", "b", "", "c".
            return string.IsNullOrWhiteSpace(data) ? new List<string>() : data.Split(delimiter).Select(s => s.Trim()).ToList();
        }

        public static string merge(List<string> data, char delimiter)
        {
            // split trims each part and this does not, so merging after splitting can change the
            // spacing of the text.
            return data == null ? "" : string.Join(delimiter.ToString(), data);
        }
    }
}
