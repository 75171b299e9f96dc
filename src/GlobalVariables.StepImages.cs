/*
 * Picks a WPF ImageBrush for a step or node type name and wraps three calls to the Maestro server
 * in busy-cursor handling. getStepImage lower-cases the name, tests it against a fixed list of
 * literals in order, and returns a new brush on the first match or a batch icon when nothing
 * matches. getAbcTableMatrix, getConfigFileContent and getFileContentByPath all use the shared
 * MaestroServerRPC.client with the static TOKEN and MUSER values. Each of the three calls
 * CURSOR_BUSY before the request and CURSOR_ACTIVE in a finally block, and turns a SystemException
 * into a fallback value (null for the table, an empty string for file text) instead of letting it
 * propagate.
 */
#pragma warning restore CS1591
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Support;
using System;
using System.Net.NetworkInformation;
using System.Windows.Media;
using System.Windows.Media.Effects;
using static BRALEVAN.MetaData.TableMatrix;

namespace BRALEVAN
{
    public partial class GlobalVariables
    {
        //--------------------------
        public static ImageBrush getStepImage(string stepType)
        {
            // Each call builds its own ImageBrush and runs getBitmapSourceFromBitmap again, so
            // callers get independent brush objects. Changing a returned brush's opacity or
            // transform affects no other step's image. Callers must pass a non-null stepType,
            // because the first ToLower() call on null throws NullReferenceException before any
            // branch is tested.
            ImageBrush myBrush = new ImageBrush();
            // Matching is case-insensitive because both sides are compared in lower case: "Job",
            // "JOB" and "job" all reach this line. Each branch returns at once, so the first
            // matching line decides the image. Moving a line above another line that tests the
            // same literal changes which image that name receives.
            if (stepType.ToLower() == "job") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_job); return myBrush; }
            if (stepType.ToLower() == "conductor") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.conductor); return myBrush; }
            if (stepType.ToLower() == "yellowbrick") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.yellowbrick); return myBrush; }
            if (stepType.ToLower() == "transformer") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_arrow); return myBrush; }
            if (stepType.ToLower() == "netezza") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.Netezza); return myBrush; }
            if (stepType.ToLower() == "sparksql") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_spark); return myBrush; }
            if (stepType.ToLower() == "pushfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.file_upload); return myBrush; }
            if (stepType.ToLower() == "pullfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.file_download); return myBrush; }
            if (stepType.ToLower() == "filescanner") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_find); return myBrush; }
            // Two different step names can share one resource. Here the remote scanner reuses the
            // same find icon as the local scanner, so a new type can get an existing picture just
            // by adding a line with that resource.
            if (stepType.ToLower() == "remotefilescanner") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_find); return myBrush; }

            // These names are alternate spellings or aliases for earlier entries. For example
            // "jobstep" gets the same job icon as "job", and the parallel step shares the
            // conductor image. Several later names in this group also differ only in separator,
            // such as "hadoop-pig" and "hadoop_pig".
            if (stepType.ToLower() == "jobstep") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_job); return myBrush; }
            if (stepType.ToLower() == "parallel") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.conductor); return myBrush; }
            if (stepType.ToLower() == "hadoop") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.HADOOP); return myBrush; }
            if (stepType.ToLower() == "hadoop-pig") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.pig); return myBrush; }
            if (stepType.ToLower() == "hadoop_pig") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.pig); return myBrush; }
            if (stepType.ToLower() == "hadoop_spark") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_spark); return myBrush; }
            if (stepType.ToLower() == "greenplum") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.GREENPLUM); return myBrush; }
            if (stepType.ToLower() == "redshift") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.REDSHIFT); return myBrush; }
            if (stepType.ToLower() == "dashdb") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.DASHDB); return myBrush; }
            if (stepType.ToLower() == "postgres") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.Postgres_Database); return myBrush; }
            if (stepType.ToLower() == "xtremedata") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.xtremedata); return myBrush; }
            if (stepType.ToLower() == "sqlwarehouse") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.azure1); return myBrush; }
            if (stepType.ToLower() == "pipeline") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_url); return myBrush; }
            if (stepType.ToLower() == "databricks") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.databricks); return myBrush; }
            if (stepType.ToLower() == "clickhouse") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.clickhouse); return myBrush; }
            if (stepType.ToLower() == "firebolt") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.firebolt); return myBrush; }
            if (stepType.ToLower() == "exasol") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.exasol); return myBrush; }
            if (stepType.ToLower() == "synapse") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.synapse); return myBrush; }
            if (stepType.ToLower() == "snowflake") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_snowflake); return myBrush; }

            // This group covers file-system, transfer, scripting, variable and watch steps.
            // Comparison is exact after lowering, so "FileWatch" matches "filewatch", but "file
            // watch" with a space falls through to the default icon.
            if (stepType.ToLower() == "file") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_file); return myBrush; }
            if (stepType.ToLower() == "folder") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_folder); return myBrush; }
            if (stepType.ToLower() == "controltest") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_scale); return myBrush; }
            if (stepType.ToLower() == "filewatch") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_filewatch); return myBrush; }
            if (stepType.ToLower() == "ftp") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_ftp); return myBrush; }
            if (stepType.ToLower() == "sftp") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_sftp); return myBrush; }
            if (stepType.ToLower() == "sqlscript") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_sql); return myBrush; }
            if (stepType.ToLower() == "ssh") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_ssh); return myBrush; }
            if (stepType.ToLower() == "switch") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_switch); return myBrush; }
            if (stepType.ToLower() == "setvariable") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_variable); return myBrush; }
            if (stepType.ToLower() == "sync") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_sync); return myBrush; }
            if (stepType.ToLower() == "watermark") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_watermark); return myBrush; }
            if (stepType.ToLower() == "jdbcwatch") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_jdbc_watch); return myBrush; }
            if (stepType.ToLower() == "datawatch") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_jdbc_watch); return myBrush; }
            if (stepType.ToLower() == "scriptwatch") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.script_watch); return myBrush; }

            // Relational and transformation operator names follow. Some variants share one icon:
            // "aggregate" and "aggregate2" use the aggregate image, and "table" and "mpptable"
            // both use the table image.
            if (stepType.ToLower() == "join") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_join); return myBrush; }
            if (stepType.ToLower() == "minus") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_minus); return myBrush; }
            if (stepType.ToLower() == "union") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_union); return myBrush; }
            if (stepType.ToLower() == "dedupe") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_dedupe); return myBrush; }
            if (stepType.ToLower() == "filter") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_filter); return myBrush; }
            if (stepType.ToLower() == "function") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_function); return myBrush; }
            if (stepType.ToLower() == "aggregate") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_aggregate); return myBrush; }
            if (stepType.ToLower() == "aggregate2") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_aggregate); return myBrush; }
            if (stepType.ToLower() == "table") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_table); return myBrush; }
            if (stepType.ToLower() == "mpptable") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_table); return myBrush; }
            if (stepType.ToLower() == "onstage") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_onstage); return myBrush; }
            if (stepType.ToLower() == "onstagegroup") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_onstage); return myBrush; }
            // This is the only test that checks two names in one condition. Either "flatfile" or
            // "fileloader" yields the flat-file icon, which saves a second near-identical line.
            if (stepType.ToLower() == "flatfile" || stepType.ToLower() == "fileloader") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_flatfile); return myBrush; }
            if (stepType.ToLower() == "s3_flatfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_s3_flatfile); return myBrush; }
            if (stepType.ToLower() == "export") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_export); return myBrush; }
            if (stepType.ToLower() == "projection") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_restrict); return myBrush; }
            if (stepType.ToLower() == "view") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_view); return myBrush; }
            if (stepType.ToLower() == "query") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_query); return myBrush; }
            if (stepType.ToLower() == "sqlmetrics") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_measure); return myBrush; }

            // File-format readers each get a format-specific image, except "filereader". It reuses
            // the generic icon_file image used for "file" above.
            if (stepType.ToLower() == "parquetfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_parquet); return myBrush; }
            if (stepType.ToLower() == "jsonfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_json); return myBrush; }
            if (stepType.ToLower() == "dsvfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_dsv); return myBrush; }
            if (stepType.ToLower() == "filereader") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_file); return myBrush; }

            // The names with numeric suffixes are separate literals, not a pattern. "scd3" or
            // "scd5" matches nothing here and gets the default batch icon, while "generalscd2"
            // reuses the scd2 image.
            if (stepType.ToLower() == "scd1") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_scd1); return myBrush; }
            if (stepType.ToLower() == "scd2") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_scd2); return myBrush; }
            if (stepType.ToLower() == "generalscd2") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_scd2); return myBrush; }
            if (stepType.ToLower() == "scd4") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_scd4); return myBrush; }
            if (stepType.ToLower() == "mask") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_mask); return myBrush; }

            // Single-letter names map to letter images by exact comparison only. "B" lowers to "b"
            // and matches, but "b1" or "bb" matches none of these lines and ends at the default.
            if (stepType.ToLower() == "b") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_b); return myBrush; }
            if (stepType.ToLower() == "c") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_c); return myBrush; }
            if (stepType.ToLower() == "l") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_l); return myBrush; }
            if (stepType.ToLower() == "m") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_m); return myBrush; }
            if (stepType.ToLower() == "p") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_p); return myBrush; }
            if (stepType.ToLower() == "s") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_s); return myBrush; }
            if (stepType.ToLower() == "u") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.letter_u); return myBrush; }

            // Pig, sort, cache, script and dataframe names follow. "cache" shares the memory icon
            // with "sparkdatacache" further down.
            if (stepType.ToLower() == "pigfile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_flatfile); return myBrush; }
            if (stepType.ToLower() == "pigscript") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.pig); return myBrush; }
            if (stepType.ToLower() == "sort") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_sort); return myBrush; }
            if (stepType.ToLower() == "cache") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_memory); return myBrush; }
            if (stepType.ToLower() == "smartscript") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.smart_script); return myBrush; }
            if (stepType.ToLower() == "dataframe") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_dataframe); return myBrush; }

            // Generic file and directory names, including their S3 forms, get the flat-file and
            // folder images.
            if (stepType.ToLower() == "file") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_flatfile); return myBrush; }
            if (stepType.ToLower() == "directory") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_folder); return myBrush; }
            if (stepType.ToLower() == "s3file") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_flatfile); return myBrush; }
            if (stepType.ToLower() == "s3directory") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_folder); return myBrush; }

            // Distributed file reads and writes, local file sync and cache names follow.
            // "local_file" keeps its underscore, so "localfile" without one does not match.
            if (stepType.ToLower() == "hdfs_read") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.hdfs_read); return myBrush; }
            if (stepType.ToLower() == "hdfs_write") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.hdfs_write); return myBrush; }
            if (stepType.ToLower() == "local_file") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.sync_fs); return myBrush; }
            if (stepType.ToLower() == "sparkdatacache") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_memory); return myBrush; }
            if (stepType.ToLower() == "export") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.jdbc_write); return myBrush; }
            if (stepType.ToLower() == "nzonstage") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_onstage); return myBrush; }
            if (stepType.ToLower() == "writefile") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.write_file); return myBrush; }
            // Source and writer names with the "jdbc" prefix follow. Every "jdbctarget…" name
            // needs its own line because the code does no prefix matching; a new target name with
            // no line added gets the batch icon.
            if (stepType.ToLower() == "jdbcsource") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_jdbc_reader); return myBrush; }
            if (stepType.ToLower() == "datasource") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_data_source); return myBrush; }
            if (stepType.ToLower() == "jdbctargetnetezza") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_netezza_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetsnowflake") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_snowflake_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetgreenplum") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_greenplum_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetredshift") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_redshift_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetdatabricks") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_databricks_target); return myBrush; }
            if (stepType.ToLower() == "jdbctargetyellowbrick") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_yb_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetclickhouse") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_ch_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetsynapse") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_synapse_writer); return myBrush; }
            if (stepType.ToLower() == "jdbctargetexasol") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_exa_writer); return myBrush; }

            // Two names share the database-load image here, so "dbload" and "writejdbc" look the
            // same on the canvas.
            if (stepType.ToLower() == "dbload") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.dbload); return myBrush; }
            if (stepType.ToLower() == "writejdbc") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.dbload); return myBrush; }

            if (stepType.ToLower() == "jdbctargethdfs") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_hdfs_writer); return myBrush; }
            if (stepType.ToLower() == "bell") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_bell); return myBrush; }

            // The machine-learning step names each get their own image. The trainer reuses the
            // conductor image already used for "conductor" and "parallel".
            if (stepType.ToLower() == "mlfeaturetrainer") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.conductor); return myBrush; }
            if (stepType.ToLower() == "mlfeaturepredictor") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.predict); return myBrush; }
            if (stepType.ToLower() == "mlfeatureengineer") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.layer2); return myBrush; }
            if (stepType.ToLower() == "mlpolyfeatureengineer") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.layer3); return myBrush; }
            if (stepType.ToLower() == "datamask") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.data_mask); return myBrush; }

            // Schema-conversion names follow; both "jdbcschema2prq" and "jdbcschema2parquet"
            // resolve to the same conversion image. "function2" reuses the plain function icon.
            if (stepType.ToLower() == "s3schema2firebolt") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.corelli_firebolt_target); return myBrush; }
            if (stepType.ToLower() == "jdbcschema2prq") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.jdbc2parquet); return myBrush; }
            if (stepType.ToLower() == "jdbcschema2parquet") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.jdbc2parquet); return myBrush; }
            if (stepType.ToLower() == "function2") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_function); return myBrush; }
            if (stepType.ToLower() == "aggregate2") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_aggregate); return myBrush; }
            if (stepType.ToLower() == "exports3") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_sftp2s3); return myBrush; }
            if (stepType.ToLower() == "pivot") { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_pivot); return myBrush; }

            // The right-hand literals are written in mixed case and lowered at run time, so they
            // compare equal to the lowered input. For example "DataFrame2S3".ToLower() is
            // "dataframe2s3", so an input of "DATAFRAME2S3" or "dataframe2s3" matches here.
            if (stepType.ToLower() == "DataFrame2S3".ToLower()) { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_data2s3); return myBrush; }
            if (stepType.ToLower() == "RedshiftStage".ToLower()) { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.rs_stage); return myBrush; }
            if (stepType.ToLower() == "FileStage".ToLower()) { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.file_stage); return myBrush; }
            if (stepType.ToLower() == "MetaProfile".ToLower()) { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.metaprofile); return myBrush; }
            if (stepType.ToLower() == "WriteIncident".ToLower()) { myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.notice); return myBrush; }

            //--- default
            myBrush.ImageSource = getBitmapSourceFromBitmap(Properties.Resources.icon_batch);
            // Any name that reached this point falls back to the batch icon, including the empty
            // string. The method therefore returns a brush for every non-null input and never
            // returns null.
            return myBrush;
        }

        /// <summary>
        /// Passes straight through to Crypt.getGUID and adds no formatting or caching of its own,
        /// so its result is exactly what that call returns.
        /// </summary>
        public static string getGuid()
        {
            return Crypt.getGUID();
        }

        // ABC DB cursor busy
        public static TableMatrix getAbcTableMatrix(string query, bool verbose)
        {
            // The cursor is set busy before the server call. The finally block restores it on
            // every exit: normal return, the null return after a caught SystemException, or an
            // exception that is not caught here.
            CURSOR_BUSY();
            try
            {
                // The server reply is text. It goes straight into a TableMatrix, with newline and
                // comma passed as the two separator characters and true as the last argument. The
                // request uses the shared static client together with the TOKEN and MUSER fields,
                // so those must be set up before this is called.
                return new TableMatrix(MaestroServerRPC.client.getAbcQueryResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, query), '\n', ',', true);
            }
            catch (SystemException ex)
            {
                // Only SystemException and its subclasses are caught here; any other exception
                // type passes to the caller after the cursor is reset. The verbose flag only
                // controls whether a message box with the exception is shown to the user.
                if (verbose)
                    MaestroMessageBox.Show("Get Data Table", ex, null);
                // Failure is reported as null, whether or not the message box appeared. Callers
                // must check for null before using the matrix.
                return null;
            }
            finally { CURSOR_ACTIVE(); }
        }

        // I/O cursor busy
        public static string getConfigFileContent(string folder, string file)
        {
            // The cursor is set busy for the duration of the remote read, and the finally block
            // puts it back whichever way the try block exits.
            CURSOR_BUSY();
            // The remote path is built with a forward slash no matter what the local OS uses:
            // folder "conf" and file "a.ini" become "conf/a.ini". The folder is not trimmed, so a
            // folder value that already ends in a slash yields a doubled slash.
            try { return MaestroServerRPC.client.getConfigFileContent(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, folder + "/" + file); }
            catch (SystemException) { return ""; }
            finally { CURSOR_ACTIVE(); }
        }

        // I/O Cursor busy
        public static string getFileContentByPath(string absolutePath)
        {
            // Busy-cursor handling matches the other two server calls: busy before the request,
            // then restored in finally even if the request throws.
            CURSOR_BUSY();
            try
            { return MaestroServerRPC.client.getFileContentPreview(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, absolutePath, 100000000L); }
            catch (SystemException) { return ""; }
            finally { CURSOR_ACTIVE(); }
        }

    }
}
