/*
 * Maps a step type name, and for some names the owning job's type, to the StepItem subclass that
 * draws that step on a WPF Canvas. There are two getStep overloads with the same dispatch shape.
 * The drag-and-drop overload builds a new step at a drop position. The XML overload first asks
 * stepExists whether any StepItem or StepArrow on the canvas already carries the saved ID, and
 * only then rebuilds the step from its node. In both, names valid in every job are tested first,
 * then generic transform names for a fixed set of warehouse job types, then platform blocks keyed
 * on jobItem.jobType; the first GlobalVariables.match that succeeds decides the result, and null
 * comes back when none does.
 */
using BRALEVAN.Steps.CommonTransform;
using BRALEVAN.UserControls;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.Steps.Common;

namespace BRALEVAN.Steps
{
    /// <summary>
    /// Stateless factory: every member is static and the class holds no fields, so nothing here
    /// carries over between calls. Adding a step kind usually means adding a matching branch to
    /// both getStep overloads, so that a step that can be dropped can also be restored from its
    /// saved XML.
    /// </summary>
    public class StepProvider
    {
        /* Creates a new, non-disk-restored step icon when a
         * user drags and drops a new step into a job */
        public static StepItem getStep(JobItem jobItem, Canvas canvas, string step_type, int xLocation, int yLocation)
        {
            // Job-independent step types are resolved before jobItem is read, so for any of these
            // names jobItem.jobType is never touched. For example, step_type "ftp" returns an Ftp
            // even when jobItem is null. Each test is a separate early return, so the first name
            // GlobalVariables.match accepts wins and later tests are not run. step_type is passed
            // unchanged to each constructor, so the new step receives the exact string that
            // selected it.
            if (GlobalVariables.match(step_type, "jobstep"))
                return new JobStep(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "parallel"))
                return new ParallelJobs(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "controltest"))
                return new ControlTest(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "filewatch"))
                return new FileWatch(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "ftp"))
                return new Ftp(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "sftp"))
                return new Sftp(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "sqlscript"))
                return new SQLScript(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "ssh"))
                return new SSH(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "switch"))
                return new SWITCH(canvas, step_type, xLocation, yLocation);
            // setvariable, sync and watermark are job-independent like the names above. They need
            // only the canvas, the type string and the drop point, and no per-platform variant
            // exists anywhere in this method.
            if (GlobalVariables.match(step_type, "setvariable"))
                return new SetVariable(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "sync"))
                return new Sync(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "watermark"))
                return new Watermark(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbcwatch"))
                return new JDBCWatch(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "smartscript"))
                return new SmartScript(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "pushfile"))
                return new PushFile(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "pullfile"))
                return new PullFile(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "filescanner"))
                return new FileScanner(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "remotefilescanner"))
                return new RemoteFileScanner(canvas, step_type, xLocation, yLocation);
            // Watch-style steps (scriptwatch here, filewatch and jdbcwatch above) are all offered
            // in every job type, because they sit in the unconditional chain rather than in a
            // platform block.
            if (GlobalVariables.match(step_type, "scriptwatch"))
                return new ScriptWatch(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "sqlmetrics"))
                return new SQLMetrics(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "bell"))
                return new Bell(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "writefile"))
                return new WriteFile(canvas, step_type, xLocation, yLocation);
            // Pipeline source and jdbc target steps are qualified with the Pipeline namespace.
            // Each target name embeds a platform, yet this choice ignores jobItem entirely, so a
            // jdbctargetsnowflake step is built the same way inside a NETEZZA job as inside a
            // SNOWFLAKE job.
            if (GlobalVariables.match(step_type, "jdbcsource"))
                return new Pipeline.JdbcSource(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "datasource"))
                return new Pipeline.DataSource(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "sfsource"))
                return new Pipeline.SfSource(canvas, step_type, xLocation, yLocation);
            // There are eleven jdbctarget names in a row, one class per destination platform.
            // Adding a destination means adding a branch here and the matching branch in the
            // restore overload, or a saved step of that kind comes back as null.
            if (GlobalVariables.match(step_type, "jdbctargetnetezza"))
                return new Pipeline.JdbcTargetNetezza(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetsnowflake"))
                return new Pipeline.JdbcTargetSnowFlake(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetgreenplum"))
                return new Pipeline.JdbcTargetGreenplum(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetredshift"))
                return new Pipeline.JdbcTargetRedShift(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargethdfs"))
                return new Pipeline.JdbcTargetHdfs(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetparquet"))
                return new Pipeline.JdbcTargetParquet(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetdatabricks"))
                return new Pipeline.JdbcTargetDatabricks(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetyellowbrick"))
                return new Pipeline.JdbcTargetYellowbrick(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetclickhouse"))
                return new Pipeline.JdbcTargetClickhouse(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetexasol"))
                return new Pipeline.JdbcTargetExasol(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "jdbctargetsynapse"))
                return new Pipeline.JdbcTargetSynapse(canvas, step_type, xLocation, yLocation);
            // writejdbc, datamask and view complete the job-independent data steps. They are built
            // from the default namespaces imported at the top of the file, not from a
            // platform-specific one.
            if (GlobalVariables.match(step_type, "writejdbc"))
                return new WriteJdbc(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "datamask"))
                return new DataMask(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "view"))
                return new View(canvas, step_type, xLocation, yLocation);
            // function2 and aggregate2 both build CommonTransform.Function2, written with its full
            // namespace. Here the two differ only in the step_type string handed to the
            // constructor.
            if (GlobalVariables.match(step_type, "function2"))
                return new BRALEVAN.Steps.CommonTransform.Function2(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "aggregate2"))
                return new BRALEVAN.Steps.CommonTransform.Function2(canvas, step_type, xLocation, yLocation);
            // From here to WriteIncident the names are written in mixed or upper case instead of
            // lower case. Whether a caller's spelling has to agree in case is decided by
            // GlobalVariables.match, not by this method.
            if (GlobalVariables.match(step_type, "FileStage"))
                return new FileStage(canvas, step_type, xLocation, yLocation);
            // RedshiftStage is built for every job type at this point, even though its class lives
            // in the Redshift namespace. It is not limited to REDSHIFT jobs the way RSFileLoader
            // and RSGroupLoader are below.
            if (GlobalVariables.match(step_type, "RedshiftStage"))
                return new Redshift.RedshiftStage(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "Pivot"))
                return new Pivot(canvas, step_type, xLocation, yLocation);
            // DATAFRAME is accepted here for every job type, before any job-type block is reached,
            // and builds a Spark.SparkDataFrame. The same name also appears in the SPARKSQL block
            // further down.
            if (GlobalVariables.match(step_type, "DATAFRAME"))
                return new Spark.SparkDataFrame(canvas, step_type, xLocation, yLocation);
            if (GlobalVariables.match(step_type, "MetaProfile"))
                return new MetaProfile(canvas, step_type, xLocation, yLocation);
            // WriteIncident is the last name accepted for every job type. If step_type is none of
            // the names above, the method goes on to read jobItem.jobType, and from that point
            // jobItem must not be null.
            if (GlobalVariables.match(step_type, "WriteIncident"))
                return new WriteIncident(canvas, step_type, xLocation, yLocation);

            /* Generic steps: the kind of step to make depends on the job type
             * and the step type */
            if (GlobalVariables.match(jobItem.jobType, "NETEZZA") ||
                GlobalVariables.match(jobItem.jobType, "REDSHIFT") ||
                GlobalVariables.match(jobItem.jobType, "XTREMEDATA") ||
                GlobalVariables.match(jobItem.jobType, "POSTGRES") ||
                GlobalVariables.match(jobItem.jobType, "GREENPLUM") ||
                GlobalVariables.match(jobItem.jobType, "SNOWFLAKE") ||
                GlobalVariables.match(jobItem.jobType, "SQLWAREHOUSE") ||
                GlobalVariables.match(jobItem.jobType, "SYNAPSE") ||
                GlobalVariables.match(jobItem.jobType, "YELLOWBRICK") ||
                GlobalVariables.match(jobItem.jobType, "DASHDB") ||
                GlobalVariables.match(jobItem.jobType, "SPARKSQL") ||
                GlobalVariables.match(jobItem.jobType, "CLICKHOUSE") ||
                GlobalVariables.match(jobItem.jobType, "FIREBOLT") ||
                GlobalVariables.match(jobItem.jobType, "EXASOL") ||
                GlobalVariables.match(jobItem.jobType, "DATABRICKS")
                    )
            {
                /* generic stuff = COMMON codelines,SQL, etc. */
                if (GlobalVariables.match(step_type, "FUNCTION")) /* matched /Matcher tool/ */
                    return new Function(canvas, step_type, xLocation, yLocation);

                // This block is entered only when no job-independent name matched, and jobItem
                // must be non-null because jobItem.jobType is read. Fifteen job types share these
                // transform steps. XTREMEDATA, POSTGRES and DATABRICKS have no block of their own
                // below, so for them these are the only job-specific names. For example,
                // FILELOADER in a POSTGRES job falls through every block and returns null.
                if (GlobalVariables.match(step_type, "FILTER")) /* matched /Matcher tool/ */
                    return new Filter(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "UNION")) /* matched /Matcher tool/ */
                    return new Union(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "MINUS")) /* matched /Matcher tool/ */
                    return new Minus(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "DEDUPE")) /* matched /Matcher tool/ */
                    return new DeDupe(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "AGGREGATE")) /* matched /Matcher tool/ */
                    return new Aggregate(canvas, step_type, xLocation, yLocation);

                // Step names and class names differ for some generic steps: JOIN builds MPPJoin
                // and TABLE builds MppTable, so searching for the step name alone will not find
                // the class.
                if (GlobalVariables.match(step_type, "JOIN")) /* matched /Matcher tool/ */
                    return new MPPJoin(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "TABLE")) /* matched /Matcher tool/ */
                    return new MppTable(canvas, step_type, xLocation, yLocation);

                // The slowly changing dimension steps (SCD2, SCD4, SCD1) use General* classes
                // shared by all fifteen job types, not per-platform classes. They are tested in
                // the order 2, 4, 1; only the first name that match accepts is used.
                if (GlobalVariables.match(step_type, "SCD2")) /* matched /Matcher tool/ */
                    return new GeneralSCD2(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "SCD4")) /* matched /Matcher tool/ */
                    return new GeneralSCD4(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "SCD1")) /* matched /Matcher tool/ */
                    return new GeneralSCD1(canvas, step_type, xLocation, yLocation);

                // ONSTAGEDELTA is shared across the fifteen types through Pipeline.OnstageDelta.
                // The plain ONSTAGE and ONSTAGEGROUP names are handled separately by each platform
                // block below.
                if (GlobalVariables.match(step_type, "ONSTAGEDELTA")) /* matched /Matcher tool/ */
                    return new Pipeline.OnstageDelta(canvas, step_type, xLocation, yLocation);
            }

            /* NETEZZA==NZ */
            if (GlobalVariables.match(jobItem.jobType, "NETEZZA"))
            {
                // A job type that entered the generic block can still match a platform block here,
                // because a name reaches these blocks only if it was not a generic transform name.
                // NETEZZA is the only type that offers NZONSTAGE. Its FILELOADER and ONSTAGEGROUP
                // build Netezza-namespace classes.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Netezza.NZFileLoader(canvas, step_type, xLocation, yLocation);

                // ONSTAGE in a NETEZZA job builds the shared Onstage class, the same class used by
                // DASHDB, GREENPLUM, SNOWFLAKE, REDSHIFT, SQLWAREHOUSE and YELLOWBRICK. Only
                // SPARKSQL maps ONSTAGE to a different class.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Netezza.NZGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "NZONSTAGE")) /* matched /Matcher tool/ */
                    return new Netezza.NZOnstage(canvas, step_type, xLocation, yLocation);
            }

            // CLICKHOUSE offers only FILELOADER and ONSTAGEGROUP. An ONSTAGE step in a CLICKHOUSE
            // job matches nothing here or later, and the method returns null.
            if (GlobalVariables.match(jobItem.jobType, "CLICKHOUSE"))
            {
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Clickhouse.CHFileLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Clickhouse.CHGroupLoader(canvas, step_type, xLocation, yLocation);
            }

            // EXASOL has a single platform name, ONSTAGEGROUP. Every other loader name in an
            // EXASOL job ends at the final return null.
            if (GlobalVariables.match(jobItem.jobType, "EXASOL"))
            {
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Exasol.ExaGroupLoader(canvas, step_type, xLocation, yLocation);
            }

            // FIREBOLT pairs its group loader with S32FIRESCHEMA, whose class comes from the
            // S32Schema namespace rather than a Firebolt one. FIREBOLT offers no FILELOADER or
            // ONSTAGE.
            if (GlobalVariables.match(jobItem.jobType, "FIREBOLT"))
            {
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Firebolt.FBGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "S32FIRESCHEMA")) /* matched /Matcher tool/ */
                    return new S32Schema.S32FireSchema(canvas, step_type, xLocation, yLocation);
            }

            /* DASHDBFARM AND DB2==DASHDB */
            if (GlobalVariables.match(jobItem.jobType, "DASHDB"))
            {
                // DASHDB offers a DashDB file loader and the shared Onstage. It has no
                // ONSTAGEGROUP branch, so that name returns null in a DASHDB job.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new DashDB.DashFileLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);
            }

            /* GREENPLUM */
            if (GlobalVariables.match(jobItem.jobType, "GREENPLUM"))
            {
                // GREENPLUM is one of four job types, with REDSHIFT, YELLOWBRICK and SPARKSQL,
                // where LOCAL_FILE builds Spark.SparkSyncLocalFS. In other job types LOCAL_FILE
                // returns null.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Greenplum.GPFileLoader(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Greenplum.GPGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, step_type, xLocation, yLocation);
            }

            /* SNOWFLAKE */
            if (GlobalVariables.match(jobItem.jobType, "SNOWFLAKE"))
            {
                // SNOWFLAKE offers ONSTAGE, FILELOADER and ONSTAGEGROUP. The two loaders come from
                // the Snowflake namespace, while ONSTAGE uses the shared class.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Snowflake.SnowFileLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Snowflake.SnowGroupLoader(canvas, step_type, xLocation, yLocation);
            }

            /* REDSHIFT */
            if (GlobalVariables.match(jobItem.jobType, "REDSHIFT"))
            {
                // REDSHIFT has the widest platform block apart from SPARKSQL. COPYINTORS is
                // offered only here, and LOCAL_FILE maps to the Spark sync class.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Redshift.RSFileLoader(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Redshift.RSGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "COPYINTORS")) /* matched /Matcher tool/ */
                    return new Redshift.CopyIntoRS(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, step_type, xLocation, yLocation);
            }

            /* SQL DataWarehouse runs on MS SQL Server */
            if (GlobalVariables.match(jobItem.jobType, "SQLWAREHOUSE"))
            {
                // SQLWAREHOUSE offers the same three loader names as SNOWFLAKE, with classes taken
                // from the SQLWarehouse namespace.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new SQLWarehouse.SQLFileLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new SQLWarehouse.SQLGroupLoader(canvas, step_type, xLocation, yLocation);
            }

            /* YELLOWBRICK */
            if (GlobalVariables.match(jobItem.jobType, "YELLOWBRICK"))
            {
                // YELLOWBRICK mirrors GREENPLUM: the shared Onstage, its own file and group
                // loaders, and LOCAL_FILE through Spark.SparkSyncLocalFS.
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Yellowbrick.YBFileLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Yellowbrick.YBGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, step_type, xLocation, yLocation);
            }

            /* SYNAPSE */
            if (GlobalVariables.match(jobItem.jobType, "SYNAPSE"))
            {
                // SYNAPSE offers no ONSTAGE branch, so that name returns null in a SYNAPSE job.
                // Its FILELOADER comes from the Synapse namespace.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Synapse.SynapseFileLoader(canvas, step_type, xLocation, yLocation);

                /* Synapse group loading uses Spark */
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Spark.SparkGroupLoader(canvas, step_type, xLocation, yLocation);

                // SYNAPSEPROFILELOADER is offered only in SYNAPSE jobs. Its class lives in the
                // S32Schema namespace, like S32FIRESCHEMA for FIREBOLT.
                if (GlobalVariables.match(step_type, "SYNAPSEPROFILELOADER")) /* matched /Matcher tool/ */
                    return new S32Schema.SynapseProfileLoader(canvas, step_type, xLocation, yLocation);
            }

            /* SPARKSQL steps */
            if (GlobalVariables.match(jobItem.jobType, "SPARKSQL"))
            {
                // SPARKSQL is the only job type whose ONSTAGE builds Spark.SparkOnstage instead of
                // the shared Onstage. Its ONSTAGEGROUP uses the same Spark.SparkGroupLoader as
                // SYNAPSE.
                if (GlobalVariables.match(step_type, "DATAFRAME")) /* matched /Matcher tool/ */
                    return new Spark.SparkDataFrame(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Spark.SparkOnstage(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Spark.SparkGroupLoader(canvas, step_type, xLocation, yLocation);

                if (GlobalVariables.match(step_type, "SPARKDATACACHE")) /* matched /Matcher tool/ */
                    return new Spark.SparkDataCache(canvas, step_type, xLocation, yLocation);

                // EXPORT and EXPORTS3 are separate names with separate classes (ExportDataFrame
                // and ExportS3), and neither is offered outside SPARKSQL when a step is dropped.
                if (GlobalVariables.match(step_type, "EXPORT")) /* matched /Matcher tool/ */
                    return new Spark.ExportDataFrame(canvas, step_type, xLocation, yLocation);
                // The four ML feature steps exist only in SPARKSQL jobs. Each is a separate name
                // tested in turn, and the first one match accepts is used.
                if (GlobalVariables.match(step_type, "MLFEATURETRAINER")) /* matched /Matcher tool/ */
                    return new Spark.MLFeatureTrainer(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "MLFEATUREPREDICTOR")) /* matched /Matcher tool/ */
                    return new Spark.MLFeaturePredictor(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "MLFEATUREENGINEER")) /* matched /Matcher tool/ */
                    return new Spark.MLFeatureEngineer(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "MLPOLYFEATUREENGINEER")) /* matched /Matcher tool/ */
                    return new Spark.MLPolyFeatureEngineer(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "JDBCSCHEMA2PRQ")) /* matched /Matcher tool/ */
                    return new Spark.JdbcSchema2PRQ(canvas, step_type, xLocation, yLocation);
                if (GlobalVariables.match(step_type, "EXPORTS3")) /* matched /Matcher tool/ */
                    return new Spark.ExportS3(canvas, step_type, xLocation, yLocation);
                // DataFrame2S3 is the last SPARKSQL name. It is spelled in mixed case, unlike most
                // names in this block.
                if (GlobalVariables.match(step_type, "DataFrame2S3")) /* matched /Matcher tool/ */
                    return new Spark.DataFrame2S3(canvas, step_type, xLocation, yLocation);
            }

            // Reaching this line means no branch matched for this step_type and job type, and
            // callers must check for null before using the result. Example: COPYINTORS in a
            // SNOWFLAKE job passes the job-independent names, misses the generic block, skips
            // every block except SNOWFLAKE, fails its three tests and ends here.
            return null;
        }

        /// <summary>
        /// Reports whether the canvas already has a StepItem or a StepArrow whose stepID equals
        /// step_id read as a number. Arrows are checked as well as steps, so for this test the two
        /// share one ID space. Other kinds of children are ignored.
        /// </summary>
        public static bool stepExists(string step_id, Canvas canvas)
        {
            // This is a linear scan of every child, so the cost grows with the number of elements
            // on the canvas. An empty canvas returns false at once.
            foreach (Object obj in canvas.Children)
            {
                // Because of &&, Int32.Parse runs only after the type test succeeds, and it runs
                // again for each matching child. A non-numeric or null step_id therefore throws
                // FormatException or ArgumentNullException at the first StepItem or StepArrow. On
                // a canvas holding neither, it returns false without throwing. Example: step_id
                // "7" with a StepItem of stepID 7 returns true at that child.
                if (obj is StepItem && ((StepItem)obj).stepID == Int32.Parse(step_id))
                    return true;
                // An arrow with the same number counts as a match, so a saved step whose ID is
                // already used by an arrow is treated as present.
                if (obj is StepArrow && ((StepArrow)obj).stepID == Int32.Parse(step_id))
                    return true;

            }
            // No StepItem or StepArrow carries the ID, so the caller may create it.
            return false;
        }

        /* Restores a step icon from its saved XML node; returns null when the step
         * is already on the canvas */
        public static StepItem getStep(JobItem jobItem, Canvas canvas, ref XmlDocument doc, XmlNode stepNode)
        {
            // Reading .Value directly means a node without a stepType text child throws
            // NullReferenceException, because SelectSingleNode returns null when the path finds
            // nothing. The stepID read on the next line works the same way. The ./ prefix searches
            // only direct children of stepNode.
            string step_type = stepNode.SelectSingleNode("./stepType/text()").Value.ToString();
            // The duplicate test runs before any constructor, so a step already on the canvas is
            // never built twice. The caller gets null both for a duplicate and for an unknown type
            // and cannot tell them apart from the return value. stepType is read first, so a node
            // missing stepType throws even if it is a duplicate.
            if (stepExists(stepNode.SelectSingleNode("./stepID/text()").Value.ToString(), canvas))
                return null;
            // From here the dispatch follows the drag-and-drop overload, but each constructor
            // takes the document by ref and the saved node instead of a type string and drop
            // point. Because doc is passed by ref, any reassignment a constructor makes is visible
            // to this method's caller.
            if (GlobalVariables.match(step_type, "jobstep"))
                return new JobStep(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "parallel"))
                return new ParallelJobs(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "controltest"))
                return new ControlTest(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "filewatch"))
                return new FileWatch(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "ftp"))
                return new Ftp(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "sftp"))
                return new Sftp(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "sqlscript"))
                return new SQLScript(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "ssh"))
                return new SSH(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "switch"))
                return new SWITCH(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "setvariable"))
                return new SetVariable(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "sync"))
                return new Sync(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "watermark"))
                return new Watermark(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbcwatch"))
                return new JDBCWatch(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "smartscript"))
                return new SmartScript(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "pushfile"))
                return new PushFile(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "pullfile"))
                return new PullFile(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "filescanner"))
                return new FileScanner(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "remotefilescanner"))
                return new RemoteFileScanner(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "scriptwatch"))
                return new ScriptWatch(canvas, ref doc, stepNode);
            // bell and sqlmetrics are tested in the opposite order from the creation overload.
            // Each name has its own test, so either order gives the step for the name that match
            // accepts first.
            if (GlobalVariables.match(step_type, "bell"))
                return new Bell(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "sqlmetrics"))
                return new SQLMetrics(canvas, ref doc, stepNode);

            if (GlobalVariables.match(step_type, "writefile"))
                return new WriteFile(canvas, ref doc, stepNode);
            // Pipeline sources and jdbc targets are restored for any job type, just as they are
            // created, so jobItem plays no part in rebuilding them.
            if (GlobalVariables.match(step_type, "jdbcsource"))
                return new Pipeline.JdbcSource(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "datasource"))
                return new Pipeline.DataSource(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "sfsource"))
                return new Pipeline.SfSource(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetnetezza"))
                return new Pipeline.JdbcTargetNetezza(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetsnowflake"))
                return new Pipeline.JdbcTargetSnowFlake(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetgreenplum"))
                return new Pipeline.JdbcTargetGreenplum(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetredshift"))
                return new Pipeline.JdbcTargetRedShift(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargethdfs"))
                return new Pipeline.JdbcTargetHdfs(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetparquet"))
                return new Pipeline.JdbcTargetParquet(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetdatabricks"))
                return new Pipeline.JdbcTargetDatabricks(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetyellowbrick"))
                return new Pipeline.JdbcTargetYellowbrick(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetclickhouse"))
                return new Pipeline.JdbcTargetClickhouse(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetexasol"))
                return new Pipeline.JdbcTargetExasol(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "jdbctargetsynapse"))
                return new Pipeline.JdbcTargetSynapse(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "writejdbc"))
                return new WriteJdbc(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "datamask"))
                return new DataMask(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "view"))
                return new View(canvas, ref doc, stepNode);
            // function2 and aggregate2 both rebuild a CommonTransform.Function2. On this path the
            // constructor receives only the document and node, not the type string.
            if (GlobalVariables.match(step_type, "function2"))
                return new BRALEVAN.Steps.CommonTransform.Function2(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "aggregate2"))
                return new BRALEVAN.Steps.CommonTransform.Function2(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "Pivot"))
                return new Pivot(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "RedshiftStage"))
                return new Redshift.RedshiftStage(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "FileStage"))
                return new FileStage(canvas, ref doc, stepNode);

            // On restore, EXPORTS3 is accepted before any job-type test, so a saved ExportS3 node
            // is rebuilt whatever jobItem.jobType is. When dropping a step, the same name is
            // offered only inside the SPARKSQL block.
            if (GlobalVariables.match(step_type, "EXPORTS3"))
                return new Spark.ExportS3(canvas, ref doc, stepNode);

            // DATAFRAME, MetaProfile and WriteIncident are restored for every job type, as they
            // are created. jobItem is not read until after WriteIncident.
            if (GlobalVariables.match(step_type, "DATAFRAME"))
                return new Spark.SparkDataFrame(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "MetaProfile"))
                return new MetaProfile(canvas, ref doc, stepNode);
            if (GlobalVariables.match(step_type, "WriteIncident"))
                return new WriteIncident(canvas, ref doc, stepNode);

            // This lists the same fifteen job types as the creation path, in a different order. A
            // generic transform that can be dropped into a job of one of these types can also be
            // restored there. jobItem must be non-null from this point.
            if (GlobalVariables.match(jobItem.jobType, "NETEZZA") ||
                GlobalVariables.match(jobItem.jobType, "REDSHIFT") ||
                GlobalVariables.match(jobItem.jobType, "XTREMEDATA") ||
                GlobalVariables.match(jobItem.jobType, "POSTGRES") ||
                GlobalVariables.match(jobItem.jobType, "GREENPLUM") ||
                GlobalVariables.match(jobItem.jobType, "SNOWFLAKE") ||
                GlobalVariables.match(jobItem.jobType, "SQLWAREHOUSE") ||
                GlobalVariables.match(jobItem.jobType, "YELLOWBRICK") ||
                GlobalVariables.match(jobItem.jobType, "CLICKHOUSE") ||
                GlobalVariables.match(jobItem.jobType, "FIREBOLT") ||
                GlobalVariables.match(jobItem.jobType, "SPARKSQL") ||
                GlobalVariables.match(jobItem.jobType, "DATABRICKS") ||
                GlobalVariables.match(jobItem.jobType, "EXASOL") ||
                GlobalVariables.match(jobItem.jobType, "SYNAPSE") ||
                GlobalVariables.match(jobItem.jobType, "DASHDB")
                    )
            {
                /* generic stuff = COMMON codelines,SQL, etc. */
                if (GlobalVariables.match(step_type, "FUNCTION")) /* matched /Matcher tool/ */
                    return new Function(canvas, ref doc, stepNode);

                // The generic transform names map to the same classes as on creation, now built
                // from the saved node.
                if (GlobalVariables.match(step_type, "FILTER")) /* matched /Matcher tool/ */
                    return new Filter(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "UNION")) /* matched /Matcher tool/ */
                    return new Union(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "MINUS")) /* matched /Matcher tool/ */
                    return new Minus(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "DEDUPE")) /* matched /Matcher tool/ */
                    return new DeDupe(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "AGGREGATE")) /* matched /Matcher tool/ */
                    return new Aggregate(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "JOIN")) /* matched /Matcher tool/ */
                    return new MPPJoin(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "TABLE")) /* matched /Matcher tool/ */
                    return new MppTable(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "SCD2")) /* matched /Matcher tool/ */
                    return new GeneralSCD2(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "SCD4")) /* matched /Matcher tool/ */
                    return new GeneralSCD4(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "SCD1")) /* matched /Matcher tool/ */
                    return new GeneralSCD1(canvas, ref doc, stepNode);

                // ONSTAGEDELTA is restored for all fifteen generic job types through
                // Pipeline.OnstageDelta.
                if (GlobalVariables.match(step_type, "ONSTAGEDELTA")) /* matched /Matcher tool/ */
                    return new Pipeline.OnstageDelta(canvas, ref doc, stepNode);
            }

            /* NETEZZA==NZ */
            if (GlobalVariables.match(jobItem.jobType, "NETEZZA"))
            {
                // NETEZZA restores the same four names it offers on creation, including NZONSTAGE,
                // which no other job type accepts.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Netezza.NZFileLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Netezza.NZGroupLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "NZONSTAGE")) /* matched /Matcher tool/ */
                    return new Netezza.NZOnstage(canvas, ref doc, stepNode);
            }

            // CLICKHOUSE restores only its file and group loaders, matching what can be dropped
            // into such a job.
            if (GlobalVariables.match(jobItem.jobType, "CLICKHOUSE"))
            {
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Clickhouse.CHFileLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Clickhouse.CHGroupLoader(canvas, ref doc, stepNode);
            }

            // EXASOL restores only ONSTAGEGROUP.
            if (GlobalVariables.match(jobItem.jobType, "EXASOL"))
            {
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Exasol.ExaGroupLoader(canvas, ref doc, stepNode);
            }

            // FIREBOLT restores its group loader and S32FIRESCHEMA.
            if (GlobalVariables.match(jobItem.jobType, "FIREBOLT"))
            {
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Firebolt.FBGroupLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "S32FIRESCHEMA")) /* matched /Matcher tool/ */
                    return new S32Schema.S32FireSchema(canvas, ref doc, stepNode);
            }

            /* DASHDBFARM AND DB2==DASHDB */
            if (GlobalVariables.match(jobItem.jobType, "DASHDB"))
            {
                // DASHDB restores FILELOADER and the shared Onstage.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new DashDB.DashFileLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);
            }

            /* GREENPLUM */
            if (GlobalVariables.match(jobItem.jobType, "GREENPLUM"))
            {
                // The GREENPLUM branches are ordered FILELOADER, ONSTAGEGROUP, ONSTAGE, which
                // differs from the creation path. The names are distinct, so the class chosen for
                // each name is the same on both paths.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Greenplum.GPFileLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Greenplum.GPGroupLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, ref doc, stepNode);
            }

            /* SNOWFLAKE */
            if (GlobalVariables.match(jobItem.jobType, "SNOWFLAKE"))
            {
                // The SNOWFLAKE loaders are restored from the Snowflake namespace, and ONSTAGE
                // uses the shared class.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Snowflake.SnowFileLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Snowflake.SnowGroupLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);
            }

            /* REDSHIFT */
            if (GlobalVariables.match(jobItem.jobType, "REDSHIFT"))
            {
                // REDSHIFT restores COPYINTORS and LOCAL_FILE as well as its loaders, which is the
                // same set offered on creation.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Redshift.RSFileLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Redshift.RSGroupLoader(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "COPYINTORS")) /* matched /Matcher tool/ */
                    return new Redshift.CopyIntoRS(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, ref doc, stepNode);
            }

            /* SQL DataWarehouse runs on MS SQL Server */
            if (GlobalVariables.match(jobItem.jobType, "SQLWAREHOUSE"))
            {
                // SQLWAREHOUSE restores its own file and group loaders and the shared Onstage.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new SQLWarehouse.SQLFileLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new SQLWarehouse.SQLGroupLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);
            }

            /* YELLOWBRICK */
            if (GlobalVariables.match(jobItem.jobType, "YELLOWBRICK"))
            {
                // YELLOWBRICK restores its loaders, the shared Onstage and the Spark local-file
                // sync.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Yellowbrick.YBFileLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Yellowbrick.YBGroupLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Onstage(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, ref doc, stepNode);
            }

            /* SYNAPSE */
            if (GlobalVariables.match(jobItem.jobType, "SYNAPSE"))
            {
                // SYNAPSE restores its file loader, the Spark group loader and
                // SYNAPSEPROFILELOADER. It has no ONSTAGE branch here either.
                if (GlobalVariables.match(step_type, "FILELOADER")) /* matched /Matcher tool/ */
                    return new Synapse.SynapseFileLoader(canvas, ref doc, stepNode);

                /* Synapse group loading uses Spark */
                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Spark.SparkGroupLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "SYNAPSEPROFILELOADER")) /* matched /Matcher tool/ */
                    return new S32Schema.SynapseProfileLoader(canvas, ref doc, stepNode);
            }

            /* SPARKSQL */
            if (GlobalVariables.match(jobItem.jobType, "SPARKSQL"))
            {
                // The SPARKSQL block has no EXPORTS3 branch because that name is already handled
                // before the job-type tests. The other names match the creation block.
                if (GlobalVariables.match(step_type, "DATAFRAME")) /* matched /Matcher tool/ */
                    return new Spark.SparkDataFrame(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "LOCAL_FILE")) /* matched /Matcher tool/ */
                    return new Spark.SparkSyncLocalFS(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGE")) /* matched /Matcher tool/ */
                    return new Spark.SparkOnstage(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "ONSTAGEGROUP")) /* matched /Matcher tool/ */
                    return new Spark.SparkGroupLoader(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "SPARKDATACACHE")) /* matched /Matcher tool/ */
                    return new Spark.SparkDataCache(canvas, ref doc, stepNode);

                if (GlobalVariables.match(step_type, "EXPORT")) /* matched /Matcher tool/ */
                    return new Spark.ExportDataFrame(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "MLFEATURETRAINER")) /* matched /Matcher tool/ */
                    return new Spark.MLFeatureTrainer(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "MLFEATUREPREDICTOR")) /* matched /Matcher tool/ */
                    return new Spark.MLFeaturePredictor(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "MLFEATUREENGINEER")) /* matched /Matcher tool/ */
                    return new Spark.MLFeatureEngineer(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "MLPOLYFEATUREENGINEER")) /* matched /Matcher tool/ */
                    return new Spark.MLPolyFeatureEngineer(canvas, ref doc, stepNode);
                if (GlobalVariables.match(step_type, "JDBCSCHEMA2PRQ")) /* matched /Matcher tool/ */
                    return new Spark.JdbcSchema2PRQ(canvas, ref doc, stepNode);
                // DataFrame2S3 is restored only inside SPARKSQL jobs, as it is created.
                if (GlobalVariables.match(step_type, "DataFrame2S3")) /* matched /Matcher tool/ */
                    return new Spark.DataFrame2S3(canvas, ref doc, stepNode);
            }

            // No branch matched the saved stepType for this job type. As with a duplicate ID, the
            // caller receives null and the step is not rebuilt.
            return null;
        }
    }
}
