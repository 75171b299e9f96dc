/*
 * Static helpers shared across the client: server lookups through MaestroServerRPC queries and
 * shell calls, string normalizing and matching routines, selection and search helpers for WPF
 * combo boxes and list boxes, a busy-cursor pair guarded by a watchdog timer, and icon rendering
 * for step types. Most comparison helpers route through match, which trims and lower-cases both
 * sides, so they ignore case and surrounding whitespace. Several lookups store their result in
 * static members of the class (BatchTypeCodes, OnstageReadUncommitted, HADOOP_AGENT_ID,
 * HDFS_FS_PREFIX). Many helpers swallow exceptions and return a default such as false, "", null or
 * -1. writeRunVariableOverrides depends on getServerTempDir resolving an absolute path before it
 * builds and writes its JSON file.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using MahApps.Metro.IconPacks;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace BRALEVAN
{
    public partial class GlobalVariables
    {
        // Safety net for the busy cursor: if CURSOR_ACTIVE is never reached
        // after CURSOR_BUSY, _cursorWatchdog restores the cursor after six
        // minutes. CURSOR_BUSY (re)starts it; CURSOR_ACTIVE stops it.
        private static DispatcherTimer _cursorWatchdog;
        /// <summary>
        /// Scratch field overwritten by every isAlphaNumeric call; it only holds the last character
        /// code examined.
        /// </summary>
        private static int chVal;

        /// <summary>
        /// gdi32 DeleteObject under a local name; getBitmapSourceFromBitmap uses it to free the GDI
        /// bitmap handle that Bitmap.GetHbitmap creates.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteHBitmapHandle(IntPtr hObject);

        /// <summary>
        /// Refreshes BatchTypeCodes from batch_cycle_type, ordered by code, trimming each code and
        /// dropping null or blank rows. The list is replaced only when at least one nonblank code
        /// came back, so an empty table or a failed query keeps the previous list.
        /// </summary>
        public static void loadBatchTypeCodes()
        {
            try
            {
                string[] result = getQueryValueTupleList("select batch_cycle_type_cd from public.batch_cycle_type order by batch_cycle_type_cd");

                if (result != null && result.Length > 0)
                {
                    List<string> codes = new List<string>();

                    foreach (string raw in result)
                    {
                        // Null rows become "" so that the length check below filters them out
                        // together with blank rows.
                        string c = (raw == null) ? "" : raw.Trim();

                        if (c.Length > 0)
                        {
                            codes.Add(c);
                        }
                    }

                    // Example: rows {" A ", null, "  "} yield ["A"]; rows {null, " "} leave
                    // BatchTypeCodes as it was.
                    if (codes.Count > 0)
                    {
                        BatchTypeCodes = codes;
                    }
                }
            }
            catch
            {
                // Leave BatchTypeCodes unchanged on failure.
            }
        }

        /// <summary>
        /// Reads the onstage_read_uncommitted parameter, with the name matched case-insensitively
        /// through lower() in SQL, and converts it with isTrue. A missing or blank value, or any
        /// failure, leaves OnstageReadUncommitted unchanged.
        /// </summary>
        public static void loadOnstageReadUncommitted()
        {
            try
            {
                string result = getQueryValueTupleAbc("select param_value from public.t_system_settings where lower(param_name)='onstage_read_uncommitted'");

                if (result != null && result.Trim().Length > 0)
                {
                    OnstageReadUncommitted = isTrue(result.Trim());
                }
            }
            catch
            {
                // Leave the current setting on any failure.
            }
        }

        // Case-insensitive batch-name lookup into public.batch_cycle
        // Returns trimmed type code (e.g. "B"), or "" if unknown/not yet batch-cycled.
        public static string getBatchCycleType(string jobName)
        {
            try
            {
                // Doubling single quotes keeps a name such as it's_job inside the SQL string
                // literal as it''s_job. A null name becomes "".
                string safe = (jobName == null ? "" : jobName).Replace("'", "''");
                // Both sides are trimmed and upper-cased in SQL, so " daily_load " matches
                // "DAILY_LOAD". coalesce turns a null type code into "".
                string[] result = getQueryValueTupleList("select coalesce(trim(batch_cycle_type_cd),'') from public.batch_cycle where upper(trim(batch_cycle_nm))=upper(trim('" + safe + "'))");
                // Only the first row is used if several batch names match.
                if (result != null && result.Length > 0 && result[0] != null)
                {
                    return result[0].Trim();
                }
            }
            catch
            {
                // fall through
            }
            // Reached for no row, a null result or any query failure alike, so "" cannot tell
            // these cases apart.
            return "";
        }

        /// <summary>
        /// Queries the name of the HDFS connection, stores it in HADOOP_AGENT_ID and returns it.
        /// The field is assigned only when the RPC succeeds. Any failure is replaced by a generic
        /// exception, so the caller sees that the lookup failed but not the original error.
        /// </summary>
        public static string getHdfsAgentId()
        {
            try
            {
                HADOOP_AGENT_ID = MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "select connection_name as param_value from t_connection_general where connection_type_name = 'HDFS'");
            }
            catch
            {
                throw new Exception("HDFS agent id not found..");
            }
            return HADOOP_AGENT_ID;
        }

        /// <summary>
        /// Same pattern for hdfs_fs_prefix into HDFS_FS_PREFIX. It runs a fresh query on each call
        /// instead of reusing the stored value.
        /// </summary>
        public static string getHdfsPrefixValue()
        {
            try
            {
                HDFS_FS_PREFIX = MaestroServerRPC.client.getQueryTuple(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "ABC", "select param_value from t_hdfs_settings where param_name='hdfs_fs_prefix'");
            }
            catch
            {
                throw new Exception("Hdfs agent id not found..");
            }
            return HDFS_FS_PREFIX;
        }

        public static string getHdfsPathVar(string input)
        {
            return input.Replace(getHdfsPrefixValue(), "");
        }

        /// <summary>
        /// Joins list box items with the delimiter and adds no leading or trailing delimiter. Each
        /// item must be a string or the foreach cast throws. Because the check is on the
        /// accumulated length, leading empty items vanish: ["", "a"] with "," gives "a", not ",a".
        /// </summary>
        public static string flatten(ListBox list, string delimiter)
        {
            string res = "";
            foreach (string item in list.Items)
            {
                if (res.Length > 0)
                {
                    res = res + delimiter + item;
                }
                else
                {
                    res = item;
                }
            }
            return res;
        }

        /// <summary>
        /// Same join with ", " as the separator: ["a", "b"] gives "a, b", and an empty list gives
        /// "".
        /// </summary>
        public static string flatten_csv(List<string> list_data)
        {
            string res = "";
            foreach (string item in list_data)
            {
                if (res.Length > 0)
                {
                    res = res + ", " + item;
                }
                else
                {
                    res = item;
                }
            }
            return res;
        }

        /// <summary>
        /// Counts each item across the whole list (quadratic time) using exact, case-sensitive
        /// equality. It returns true at the first item that occurs twice.
        /// </summary>
        public static bool hasDuplicate(List<string> input_list)
        {
            for (int i = 0; i < input_list.Count; i++)
            {
                if (getCount(input_list[i], input_list) >= 2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same duplicate check on columnName, also case-sensitive, so "Id" and "ID" do not count
        /// as duplicates.
        /// </summary>
        public static bool hasDuplicateColumns(List<ColumnMeta> input_list)
        {
            for (int i = 0; i < input_list.Count; i++)
            {
                if (getCountColumns(input_list[i].columnName, input_list) >= 2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null list, or a null element whose columnName is read, throws inside the try, and the
        /// method then returns 0 and discards any partial count.
        /// </summary>
        public static int getCountColumns(string value, List<ColumnMeta> input_list)
        {
            try
            {
                int count = 0;
                for (int i = 0; i < input_list.Count; i++)
                {
                    if (value == input_list[i].columnName)
                    {
                        count++;
                    }
                }
                return count;
            }
            catch
            { }
            return 0;
        }

        /// <summary>
        /// String == is an ordinal comparison. A null value counts the null entries, and a null
        /// list yields 0 through the catch.
        /// </summary>
        public static int getCount(string value, List<string> input_list)
        {
            try
            {
                int count = 0;
                for (int i = 0; i < input_list.Count; i++)
                {
                    if (value == input_list[i])
                    {
                        count++;
                    }
                }
                return count;
            }
            catch
            { }
            return 0;
        }

        /// <summary>
        /// Matches after trimming and lower-casing, so " Abc" and "abc " match. A null on either
        /// side throws inside the try and yields false, so null never matches, not even another
        /// null.
        /// </summary>
        public static bool match(string str1, string str2)
        {
            try
            {
                if (str1.ToLower().Trim() == str2.ToLower().Trim())
                {
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Ordinal and case-sensitive, with no trimming. Unlike match, two nulls compare equal
        /// here.
        /// </summary>
        public static bool matchCase(string str1, string str2)
        {
            try
            {
                if (str1 == str2)
                {
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        // CURSOR_BUSY arms the watchdog; CURSOR_ACTIVE disarms it.
        public static void CURSOR_BUSY()
        {
            // The wait cursor is set before the timer work, so a timer failure still shows the
            // busy cursor.
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                // The timer is created once and reused. A DispatcherTimer created this way belongs
                // to the current thread's dispatcher, so the first call should come from the UI
                // thread.
                if (_cursorWatchdog == null)
                {
                    _cursorWatchdog = new DispatcherTimer();
                    _cursorWatchdog.Interval = TimeSpan.FromMinutes(6);
                    // The Tick handler stops the timer, so it fires once per arming. Clearing the
                    // override rather than setting Arrow hands the cursor back to the elements
                    // under the mouse.
                    _cursorWatchdog.Tick += (s, e) =>
                    {
                        _cursorWatchdog.Stop();
                        Mouse.OverrideCursor = null;
                    };
                }
                // Stop followed by Start restarts the full six-minute countdown, so repeated busy
                // calls push the deadline out instead of keeping the first one.
                _cursorWatchdog.Stop();
                _cursorWatchdog.Start();
            }
            catch { }
        }

        /// <summary>
        /// Sets an Arrow override instead of clearing it, so the arrow applies over every element
        /// until the next override change.
        /// </summary>
        public static void CURSOR_ACTIVE()
        {
            try
            {
                if (_cursorWatchdog != null)
                {
                    _cursorWatchdog.Stop();
                }
            }
            catch { }
            // Runs after the try, so the cursor is reset even if stopping the timer throws.
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        // Lists the server's crontab. Returns null on any failure and never throws.
        public static string[] runLocalShell()
        {
            try
            {
                // Returns the output lines exactly as the RPC returns them.
                return MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    "crontab -l");
            }
            catch { }
            return null;
        }

        // Resolve the per-user temp directory on the SERVER by sourcing
        // ~/.env_integrator and echoing $MAESTRO_TMP_DIR. Returns the first
        // absolute path the shell emitted, or null if unreachable — callers
        // must treat null as "use a conservative fallback".
        public static string getServerTempDir()
        {
            try
            {
                // Output from sourcing the profile is discarded, so normally only the echoed line
                // remains.
                string[] r = MaestroServerRPC.client.runLocalShell(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    ". ~/.env_integrator >/dev/null 2>&1; echo $MAESTRO_TMP_DIR");
                if (r == null) return null;
                foreach (string line in r)
                {
                    if (line == null) continue;
                    string v = line.Trim();
                    // Skips null lines and any line that does not start with "/". An unset
                    // variable echoes an empty line and therefore leads to null. Output ["",
                    // "/tmp/u1"] returns "/tmp/u1".
                    if (v.StartsWith("/")) return v;
                }
            }
            catch { }
            return null;
        }

        // Stage the <jobName>.var.json run-variable overrides file in the
        // server temp directory. Returns true when there is nothing to stage,
        // false if no temp dir is reachable or the write fails — callers
        // should then pass the overrides another way.
        public static bool writeRunVariableOverrides(string jobName, Dictionary<string, string> overrides, int expiryMinutes)
        {
            try
            {
                // A blank job name fails before any server call.
                if (string.IsNullOrWhiteSpace(jobName)) return false;
                // An empty map succeeds without contacting the server.
                if (overrides == null || overrides.Count == 0) return true; // nothing to stage
                string tmpDir = getServerTempDir();
                if (string.IsNullOrWhiteSpace(tmpDir)) return false;

                // LF line endings are used for the file written on the server.
                string NL = "\n";
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("{").Append(NL);
                sb.Append("  \"version\": 1,").Append(NL);
                sb.Append("  \"jobName\": \"").Append(jsonEscape(jobName)).Append("\",").Append(NL);
                sb.Append("  \"createdBy\": \"").Append(jsonEscape(MaestroServerRPC.MUSER)).Append("\",").Append(NL);
                // Timestamps are in UTC with second precision and a literal Z appended. Expiry is
                // the current time plus expiryMinutes, so at 10:00:00 with 30 it is 10:30:00Z. A
                // negative value puts the expiry in the past.
                sb.Append("  \"createdUtc\": \"").Append(DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss")).Append("Z\",").Append(NL);
                sb.Append("  \"expiresUtc\": \"").Append(DateTime.UtcNow.AddMinutes(expiryMinutes).ToString("yyyy-MM-ddTHH:mm:ss")).Append("Z\",").Append(NL);
                sb.Append("  \"overrides\": {").Append(NL);
                // n counts the entries written so far, so a comma follows every entry but the
                // last: with three entries, commas follow the first and second.
                int n = 0;
                foreach (KeyValuePair<string, string> kv in overrides)
                {
                    // Keys and values pass through jsonEscape, so a null value is written as "".
                    sb.Append("    \"").Append(jsonEscape(kv.Key)).Append("\": \"").Append(jsonEscape(kv.Value)).Append("\"");
                    sb.Append(++n < overrides.Count ? "," : "").Append(NL);
                }
                sb.Append("  }").Append(NL);
                sb.Append("}").Append(NL);

                // Trailing slashes on the directory are trimmed and the job name is trimmed, so
                // "/tmp/u1/" and " job " give "/tmp/u1/job.var.json". The jobName field inside the
                // JSON keeps the untrimmed name.
                string varFile = tmpDir.TrimEnd('/') + "/" + jobName.Trim() + ".var.json";
                return MaestroServerRPC.client.writeLocalFile(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, varFile, sb.ToString());
            }
            catch { }
            // Any exception, including one thrown by the RPC write, ends in false.
            return false;
        }

        // Minimal JSON string escape for the overrides file: quotes and
        // backslashes are escaped, line breaks and tabs become spaces.
        private static string jsonEscape(string v)
        {
            // Backslashes are replaced first so that the backslashes added for quotes are not
            // doubled again: a"b\ becomes a\"b\\. Other control characters pass through unchanged.
            if (v == null) return "";
            return v.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ");
        }

        /// <summary>
        /// Case-insensitive containment: true when the trimmed, lower-cased shorter string occurs
        /// inside the longer one, so "Customer_ID" and "id" match, and an empty side always
        /// matches. A null argument throws, because the lengths are read before the try.
        /// </summary>
        public static bool matchSemi(string str1, string str2)
        {
            string longer;
            string shorter;

            // The longer side is chosen by untrimmed length, so "  ab" (4) against "abc" (3)
            // searches for "abc" inside "ab" and returns false.
            if (str1.Length > str2.Length)
            {
                longer = str1.ToLower().Trim();
                shorter = str2.ToLower().Trim();
            }
            else
            {
                longer = str2.ToLower().Trim();
                shorter = str1.ToLower().Trim();
            }
            
            
            try
            {
                if (longer.Contains(shorter) == true)
                {
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Selects the first item whose ToString matches value under match and leaves the selection
        /// unchanged if none does. A null item throws, which ends the search and returns false.
        /// </summary>
        public static bool selectComboValue(ComboBox combo, string value)
        {
            bool found = false;
            try
            {
                for (int count = 0; count < combo.Items.Count; count++)
                {
                    if (GlobalVariables.match(value, combo.Items.GetItemAt(count).ToString()) == true)
                    {
                        combo.SelectedIndex = count;
                        found = true;
                        break;
                    }
                }
            }
            catch
            { }
            return found;
        }

        /// <summary>
        /// Each item is cast to OnstageControl, and isConnectionName decides the match. An item of
        /// any other type becomes null and throws, which ends the search with false.
        /// </summary>
        public static bool selectComboConnectionName(ComboBox combo, string value)
        {
            bool found = false;
            try
            {
                for (int count = 0; count < combo.Items.Count; count++)
                {
                    if ((combo.Items.GetItemAt(count) as OnstageControl).isConnectionName(value) == true)
                    {
                        combo.SelectedIndex = count;
                        found = true;
                        break;
                    }
                }
            }
            catch
            { }
            return found;
        }

        public static bool selectComboConnectionId(ComboBox combo, string value)
        {
            bool found = false;
            try
            {
                for (int count = 0; count < combo.Items.Count; count++)
                {
                    if ((combo.Items.GetItemAt(count) as OnstageControl).isConnectionId(value) == true)
                    {
                        combo.SelectedIndex = count;
                        found = true;
                        break;
                    }
                }
            }
            catch
            { }
            return found;
        }

        /// <summary>
        /// Returns "" when nothing is selected; otherwise it returns the connectionID of the
        /// selected OnstageControl.
        /// </summary>
        public static string getSelectedComboConnectionId(ComboBox combo)
        {
            if (combo.SelectedIndex < 0)
            {
                return "";
            }
            return (combo.SelectedItem as OnstageControl).connectionID;
        }

        public static string getSelectedComboConnectionName(ComboBox combo)
        {
            if (combo.SelectedIndex < 0)
            {
                return "";
            }
            return (combo.SelectedItem as OnstageControl).connectionName;
        }

        /// <summary>
        /// Null guards return false up front; the search then runs like selectComboValue.
        /// </summary>
        public static bool selectListBoxValue(ListBox list_box, string value)
        {
            if (list_box == null || value == null)
            {
                return false;
            }

            bool found = false;
            try
            {
                for (int count = 0; count < list_box.Items.Count; count++)
                {
                    if (GlobalVariables.match(value, list_box.Items.GetItemAt(count).ToString()) == true)
                    {
                        list_box.SelectedIndex = count;
                        found = true;
                        break;
                    }
                }
            }
            catch
            { }
            return found;
        }

        /// <summary>
        /// Looks for the item whose ToString matches the workflow's tbWorkflow text.
        /// </summary>
        public static bool selectListBoxWorkflowValue(ListBox list_box, WorkflowItem wfItem)
        {
            if (list_box == null || wfItem == null)
            {
                return false;
            }

            bool found = false;
            try
            {
                for (int count = 0; count < list_box.Items.Count; count++)
                {
                    if (GlobalVariables.match(wfItem.tbWorkflow.Text, list_box.Items.GetItemAt(count).ToString()) == true)
                    {
                        list_box.SelectedIndex = count;
                        found = true;
                        break;
                    }
                }
            }
            catch
            { }
            return found;
        }

        /// <summary>
        /// Case-insensitive membership through match; a null list or value gives false.
        /// </summary>
        public static bool valueExists(string value, List<string> string_list)
        {
            if (string_list == null || value == null)
            {
                return false;
            }

            for (int i = 0; i < string_list.Count; i++)
            {
                if (match(value, string_list[i]) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null combo or null item throws inside the try and gives false.
        /// </summary>
        public static bool valueExists(string value, ComboBox combo)
        {
            try
            {
                if (combo.Items.Count <= 0)
                {
                    return false;
                }

                for (int count = 0; count < combo.Items.Count; count++)
                {
                    if (GlobalVariables.match(value, combo.Items.GetItemAt(count).ToString()) == true)
                    {
                        return true;
                    }
                }
            }
            catch
            { }
            return false;
        }

        public static bool valueExists(string value, ListBox string_list)
        {
            if (string_list == null || value == null)
            {
                return false;
            }

            for (int i = 0; i < string_list.Items.Count; i++)
            {
                if (match(value, string_list.Items.GetItemAt(i).ToString()) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every item must be a TextBox. Any other item becomes null through the as cast and
        /// throws, because this overload has no try.
        /// </summary>
        public static bool valueExists(TextBox value, ListBox string_list)
        {
            if (string_list == null || value == null)
            {
                return false;
            }

            for (int i = 0; i < string_list.Items.Count; i++)
            {
                if (match(value.Text, (string_list.Items.GetItemAt(i) as TextBox).Text) == true)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool valueExists(string value, string[] string_list)
        {
            if (string_list == null || value == null)
            {
                return false;
            }

            for (int i = 0; i < string_list.Length; i++)
            {
                if (match(value, string_list[i]) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the column-name text boxes case-insensitively.
        /// </summary>
        public static bool valueExists(SmartColumn sc, List<SmartColumn> sc_list)
        {
            if (sc_list == null || sc == null)
            {
                return false;
            }

            for (int i = 0; i < sc_list.Count; i++)
            {
                if (match(sc.tbColumnName.Text, sc_list[i].tbColumnName.Text) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same lookup with exact case through matchCase.
        /// </summary>
        public static bool valueExistsCase(string columnName, List<SmartColumn> sc_list)
        {
            if (sc_list == null || columnName == null)
            {
                return false;
            }

            for (int i = 0; i < sc_list.Count; i++)
            {
                if (matchCase(columnName, sc_list[i].tbColumnName.Text) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only for two nonempty lists of equal size where each source column name appears in
        /// the target. Only presence is checked, so source [A, A] against target [A, B] returns
        /// true.
        /// </summary>
        public static bool valueExists(List<SmartColumn> sourceList, List<SmartColumn> targetList)
        {
            if (sourceList == null || targetList == null)
            {
                return false;
            }
            
            if (sourceList.Count == 0 || targetList.Count == 0) {
                return false;
            }
            
            if (sourceList.Count != targetList.Count) {
                return false;
            }

            foreach (SmartColumn sc in sourceList)
            {
                if (GlobalVariables.valueExists(sc, targetList) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts at index 1, so the first entry is left out, and tags each name with its 1-based
        /// position. Names [a, b, c] give "b --[2]\n,c --[3]", and a list with fewer than two
        /// entries gives "".
        /// </summary>
        public static string getValueCSV(List<SmartColumn> sourceList)
        {
            string columnList = "";

            for (int i = 1; i < sourceList.Count; i++)
            {
                if (columnList.Length == 0)
                {
                    columnList = sourceList[i].tbColumnName.Text + " --[" + (i + 1).ToString() + "]";
                }
                else
                {
                    columnList = columnList + "\n," + sourceList[i].tbColumnName.Text + " --[" + (i + 1).ToString() + "]";
                }
            }
            return columnList;
        }

        /// <summary>
        /// Removes ".xml"/".XML" anywhere in the name and maps each non-ASCII-alphanumeric
        /// character to '_'. The Trim calls change nothing, since the result holds only letters,
        /// digits and '_'. The single Replace pass shortens runs but does not collapse them:
        /// "a---b" becomes "a___b" and then "a__b".
        /// </summary>
        public static string getProperNameKeepCase(string name, bool isFile)
        {
            name = name.Replace(".xml", "").Replace(".XML", "");
            string proper_name = "";
            char[] array = name.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (isAlphaNumeric(array[i]) == true)
                {
                    proper_name += array[i];
                    proper_name = proper_name.Trim();
                }
                else
                {
                    proper_name += "_";
                    proper_name = proper_name.Trim();
                }
            }
            proper_name = proper_name.Trim();
            return proper_name.Replace("__", "_");
        }

        /// <summary>
        /// Same rules as getProperNameKeepCase, so runs of three or more underscores shorten but
        /// can survive.
        /// </summary>
        public static string getProperName(string name, bool isFile)
        {
            name = name.Replace(".xml", "").Replace(".XML", "");
            string proper_name = "";
            char[] array = name.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (isAlphaNumeric(array[i]) == true)
                {
                    proper_name += array[i];
                    proper_name = proper_name.Trim();
                }
                else
                {
                    proper_name += "_";
                    proper_name = proper_name.Trim();
                }
            }
            proper_name = proper_name.Trim().Trim();
            // Same rules as getProperNameKeepCase plus upper-casing: "my-file.xml" gives "MY_FILE".
            return proper_name.Replace("__", "_").ToUpper();
        }

        // Column alias normalization: drops ".xml"/".XML", keeps only ASCII
        // letters and digits (every other character, underscores included,
        // is removed), then upper-cases the result.
        public static string getProperColumnAlias(string name)
        {
            name = name.Replace(".xml", "").Replace(".XML", "");
            string proper_name = "";
            char[] array = name.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                // For example, "order_id.xml" gives "ORDERID".
                if (isAlphaNumeric(array[i]) == true)
                {
                    proper_name += array[i];
                    proper_name = proper_name.Trim();
                }
            }
            return proper_name.Trim().ToUpper();
        }

        /// <summary>
        /// Like getProperNameKeepCase, but '.', ' ' and ',' are appended as they are. A space is
        /// trimmed off right after it is appended, so "my file,v2" becomes "myfile,v2".
        /// </summary>
        public static string getProperNameLower(string name, bool isFile)
        {
            name = name.Replace(".xml", "").Replace(".XML", "");
            string proper_name = "";
            char[] array = name.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                if (isAlphaNumeric(array[i]) == true)
                {
                    proper_name += array[i];
                    proper_name = proper_name.Trim();
                }
                else if (array[i] == '.' || array[i] == ' ' || array[i] == ',')
                {
                    proper_name += array[i];
                    proper_name = proper_name.Trim();
                }
                else
                {
                    proper_name += "_";
                    proper_name = proper_name.Trim();
                }
            }
            proper_name = proper_name.Trim();
            return proper_name.Replace("__", "_");
        }

        /// <summary>
        /// Uses char.IsLetterOrDigit, which accepts non-ASCII letters, unlike isAlphaNumeric.
        /// ("a-b", "_") gives "a_b". A whitespace replaceChar is trimmed off right after it is
        /// appended, so it never stays in the result.
        /// </summary>
        public static string extractLettersDigits(string inputStr, string replaceChar)
        {
            string result = "";
            foreach (char c in inputStr)
            {
                if (char.IsLetterOrDigit(c))
                {
                    result += c;
                    result = result.Trim();
                }
                else
                {
                    result += replaceChar;
                    result = result.Trim();
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps digits and '-' and parses the result: "abc-12x3" gives -123. No digits ("") or a
        /// misplaced dash ("5-3") fails to parse and returns -1, as does an overflow, so -1 is
        /// returned both for these failures and for the input "-1".
        /// </summary>
        public static int extractsInteger(string inputStr)
        {
            try
            {
                string new_string = "";
                foreach (char c in inputStr)
                {
                    if (char.IsDigit(c) == true || c == '-')
                    {
                        new_string += c;
                    }
                }
                return int.Parse(new_string);
            }
            catch
            { }
            return -1;
        }

        /// <summary>
        /// Accepts ASCII codes only: '0'-'9' (48-57), 'a'-'z' (97-122) and 'A'-'Z' (65-90).
        /// Accented letters return false.
        /// </summary>
        public static bool isAlphaNumeric(char ch)
        {
            chVal = (int)ch;
            if ((chVal >= 48 && chVal <= 57) || (chVal >= 97 && chVal <= 122) || (chVal >= 65 && chVal <= 90))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// str must be nonempty, because index 0 is read first. "_id" and "id-1" return true, and
        /// "id_1" returns false.
        /// </summary>
        public static bool hasImproperCharacters(string str)
        {
            if (str.ToCharArray()[0] == '_')
            {
                return true;
            }

            foreach (char c in str.ToCharArray())
            {
                if (isAlphaNumeric(c) == false && c != '_')
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// double.Parse uses the current culture, so the accepted decimal and thousands separators
        /// depend on the locale. Exponents such as "1e3" also count as numbers.
        /// </summary>
        public static bool isNumber(string name)
        {
            try
            {
                double.Parse(name);
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// True only for integers above zero in long range: "42" is true, while "0", "-5" and "1.5"
        /// are false.
        /// </summary>
        public static bool isInteger(string name)
        {
            try
            {
                long num = long.Parse(name);
                return num > 0;
            }
            catch { }
            return false;
        }

        // Returns the PackIconMaterialKind name for a task type, or null if the
        // type is unknown / blank (caller keeps the legacy flat image).
        public static string getStepIconKind(string stepType)
        {
            if (String.IsNullOrEmpty(stepType))
            {
                return null;
            }
            // Trimming and upper-casing the type first means " x " and "X" look up the same
            // stepIconKinds entry.
            string key = stepType.Trim().ToUpperInvariant();
            string kind;
            if (stepIconKinds.TryGetValue(key, out kind))
            {
                return kind;
            }
            return null;
        }

        // When a kind is known and a PackIconMaterial is supplied, show the
        // vector icon and collapse the image. Otherwise fall back to the legacy
        // bitmap image (collapse the vector control). Any parse error keeps the
        // image path, so a bad kind name can never blank a tile.
        public static void applyStepIconHybrid(Image imgFallback, PackIconMaterial vectorIcon, string stepType)
        {
            string kind = getStepIconKind(stepType);
            if (kind != null && vectorIcon != null)
            {
                try
                {
                    // Enum.Parse is case-sensitive, so the stored kind name must match the enum
                    // member exactly. A mismatch throws, and the code falls through to the bitmap
                    // path.
                    vectorIcon.Kind = (PackIconMaterialKind)Enum.Parse(typeof(PackIconMaterialKind), kind);
                    vectorIcon.Visibility = Visibility.Visible;
                    if (imgFallback != null)
                    {
                        imgFallback.Visibility = Visibility.Collapsed;
                    }
                    return;
                }
                catch { }
            }
            if (vectorIcon != null)
            {
                vectorIcon.Visibility = Visibility.Collapsed;
            }
            if (imgFallback != null)
            {
                imgFallback.Visibility = Visibility.Visible;
                // The bitmap lookup receives the original, untrimmed stepType.
                imgFallback.Source = getStepImage(stepType).ImageSource;
            }
        }

        // Sets a step window's icon to the vector material kind of its step
        // type, derived from the window's type name minus the "Window" suffix.
        // Windows whose type has no known kind are skipped. Only `.Icon` is
        // changed, and nothing is changed on failure.
        public static void ApplyStepWindowIcon(Window win)
        {
            if (win == null)
            {
                return;
            }
            string typeName = win.GetType().Name;
            if (!typeName.EndsWith("Window"))
            {
                return;
            }
            // A window type named FooWindow yields the lookup key "FOO". The key is upper-cased
            // here, and getStepIconKind normalizes it again.
            string kind = getStepIconKind(typeName.Substring(0, typeName.Length - "Window".Length).ToUpperInvariant());
            if (kind == null)
            {
                return;
            }
            // Renders a 32-pixel white icon. A null result leaves the window's icon as it was.
            BitmapSource bs = MaterialKindToBitmapSource(kind, 32, Brushes.White);
            if (bs != null)
            {
                win.Icon = bs;
            }
        }

        // Render a PackIconMaterial kind name offscreen to a frozen premultiplied
        // BitmapSource of the given size. Returns null on any failure -> caller
        // keeps its existing icon.
        public static BitmapSource MaterialKindToBitmapSource(string kindName, int size, Brush foreground = null)
        {
            try
            {
                PackIconMaterial pack = new PackIconMaterial();
                // An unknown or wrongly cased kind name throws here, and the method returns null.
                pack.Kind = (PackIconMaterialKind)Enum.Parse(typeof(PackIconMaterialKind), kindName);
                pack.Width = size;
                pack.Height = size;
                pack.Foreground = foreground ?? Brushes.White;
                // An offscreen element that is never measured and arranged has no size, so
                // rendering it would produce an empty bitmap.
                pack.Measure(new Size(size, size));
                pack.Arrange(new Rect(0, 0, size, size));
                pack.UpdateLayout();
                // At 96 DPI, one device-independent unit equals one pixel, so the bitmap is
                // exactly size by size pixels.
                RenderTargetBitmap rtb = new RenderTargetBitmap(size, size, 96, 96, PixelFormats.Pbgra32);
                rtb.Render(pack);
                // Freezing makes the bitmap immutable and usable from threads other than the one
                // that created it.
                rtb.Freeze();
                return rtb;
            }
            catch { }
            return null;
        }

        public static BitmapSource getBitmapSourceFromBitmap(System.Drawing.Bitmap bmp)
        {
            BitmapSource bitmapSource = null;
            IntPtr hBitmap = IntPtr.Zero;
            try
            {
                // GetHbitmap allocates a GDI handle that the managed Bitmap does not own. The
                // finally block deletes it on both the success and the failure path, and a failure
                // returns null.
                hBitmap = bmp.GetHbitmap();
                bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch
            {
                bitmapSource = null;
            }
            finally
            {
                if (hBitmap != IntPtr.Zero)
                {
                    DeleteHBitmapHandle(hBitmap);
                }
            }
            return bitmapSource;
        }
    }
}
