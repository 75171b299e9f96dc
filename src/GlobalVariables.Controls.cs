/*
 * Static helpers on the shared GlobalVariables class, in three groups. Remote calls go through
 * MaestroServerRPC.client, always passing MaestroServerRPC.TOKEN and MUSER; each catches
 * SystemException and returns an empty array, null or false instead of throwing. Emptiness and
 * truth tests work on strings and lists and compare text through match. WPF ComboBox, ListBox and
 * TextBox helpers read and set selections, fill delimiter combos with CharControl items from an
 * ASCII or EBCDIC table, and select an item by its numeric code. The two query calls set the busy
 * cursor first and restore it in a finally block; deploy and runJob leave the cursor alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using System.Media;
using System.Windows.Input;
using System.Windows;

namespace BRALEVAN
{
    // used to store variables across assemble during runtime.
    public partial class GlobalVariables
    {
        /// <summary>
        /// Fetches query results from the server as a string array for the given connection and
        /// database; on failure it shows no message.
        /// </summary>
        public static string[] getQueryTupleList(string connection, string database,
                                                 string query)
        {
            // The busy cursor is set before the remote call, and the finally block below restores
            // it whether the call returns or throws.
            CURSOR_BUSY();
            try {
                return MaestroServerRPC.client.getQueryTupleList(MaestroServerRPC.TOKEN,
                                                                 MaestroServerRPC.MUSER,
                                                                 connection, database,
                                                                 query);

            } catch(SystemException) {
                // A zero-length array rather than null lets callers loop over the result without a
                // null check, though a failed call then looks the same as a query with no rows.
                return new string[0];
            }
            finally {
               CURSOR_ACTIVE();
            }
         }

        // receive data table from remote jdbc connection
        public static TableMatrix getJdbcTableMatrix(string connection, string catalog, 
                                                     string query, bool verbose, int limit)
        {
           CURSOR_BUSY();
           try {

              // The server returns the grid as text, and TableMatrix parses it with the newline,
              // comma and true arguments given here; limit goes to the server unchanged.
              return new TableMatrix(MaestroServerRPC.client.getJdbcResultDataGrid(
                  MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, connection, catalog,
                  query, limit),'\n', ',', true);

           } catch (SystemException gex) {

                           // verbose only decides whether the error is shown in a message box; the
                           // method returns null in both cases, so every caller must test for
                           // null.
                           if(verbose) 
               { MaestroMessageBox.Show("Get Data Table", gex); }

                return null;

           } finally {
              CURSOR_ACTIVE();
           }

        }

        // allow for truth check with a ceratin array of words ...
        // true, t, 1, yes, y
        public static bool isTrue(string truth)
        {
            // Any exception inside the checks is swallowed and read as false.
            try
            {
                if (truth == null) { return false; }
                // A null, empty or whitespace-only value is false before any word is compared,
                // e.g. "   " gives false.
                if (truth.Trim().Length == 0) { return false; }

                // The words are tried in turn through match, and the first hit returns true;
                // anything else, such as "no", "0" or "2", falls through to false.
                if(match(truth, "true")) { return true; }
                if (match(truth, "t")) { return true; }
                if (match(truth, "1")) { return true; }
                if (match(truth, "yes")) { return true; }
                if (match(truth, "y")) { return true; }
                
                return false;

            } catch
            {
                return false;
            }
        }

        // check the list for null or emptyness
        public static bool isNullOrEmpty(List<ColumnMeta> listObject)
        {
            // Treats a null list and a list with zero items alike, so callers need no separate
            // null check before counting.
            if (listObject == null) { return true; }
            if (listObject.Count == 0) { return true; }

            return false;
        }

        // overload method to check combobox for selected state.
        public static bool isNullOrEmpty(ComboBox obj)
        {
            // Only an editable combo can count as empty here; a non-editable combo with nothing
            // selected still returns false, unlike hasEmptyText(ComboBox).
            if (obj.IsEditable)
            {
                // Uses the string overload, so typed text of "NULL", "NONE" or "<empty>" counts as
                // empty, as does blank text.
                if (isNullOrEmpty(obj.Text)) { return true; }
                // Typed text that selects no list item also counts as empty, so an editable combo
                // must hold both text and a selection to pass.
                if (obj.SelectedIndex < 0) { return true; }
            }

            return false;

        }

        /// <summary>
        /// Same null-or-zero-count rule as the ColumnMeta overload, for a list of strings.
        /// </summary>
        public static bool isNullOrEmpty(List<string> listObject)
        {
            if (listObject == null) { return true; }
            if (listObject.Count == 0) { return true; }

            return false;
        }

        /// <summary>
        /// Same null-or-zero-count rule, for a list of StepArrow.
        /// </summary>
        public static bool isNullOrEmpty(List<StepArrow> listObject)
        {
            if (listObject == null) { return true; }
            if (listObject.Count == 0) { return true; }

            return false;
        }


        // check the string for null or empty, spaces, NULL, NONE, <empty>.
        public static bool isNullOrEmpty(string strObject)
        {
            // Checks run from cheapest to the sentinel words; the first that hits returns true.
            if (strObject == null)
            {
                return true;
            }

            // Whitespace-only text is empty, e.g. "  " returns true here before any word is
            // compared.
            if (strObject.Trim().Length == 0)
            {
                return true;
            }

            // The words NULL, NONE and <empty> are read as no value, so a field holding one of
            // them counts as blank.
            if (match(strObject, "NULL"))
            {
                return true;
            }

            if (match(strObject, "NONE"))
            {
                return true;
            }

            if (match(strObject, "<empty>"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Treats only blank or whitespace text as empty, so "NULL" returns false here while
        /// isNullOrEmpty(TextBox) returns true for it.
        /// </summary>
        public static bool hasEmptyText(TextBox obj)
        {
            if (string.IsNullOrEmpty(obj.Text.Trim()))
            {
                return true;
            }

            if (obj.Text.Trim().Length <= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An editable combo is judged by its trimmed text through the string overload; a
        /// non-editable one is empty only when nothing is selected.
        /// </summary>
        public static bool hasEmptyText(ComboBox obj)
        {
            if (obj.IsEditable)
            {
                return isNullOrEmpty(obj.Text.Trim().ToString());
            } else
            {
                // SelectedIndex is -1 when no item is selected, so any index of 0 or more means a
                // choice exists.
                if (obj.SelectedIndex >= 0)
                {
                    return false;
                } else
                {
                    return true;
                }
            }
        }


        public static bool isNullOrEmpty(TextBox textBox)
        {
            // Trims the text and passes it to the string overload, so blank text and the sentinel
            // words both count as empty.
            return isNullOrEmpty(textBox.Text.Trim());
        }


        // used to select character by decimal value from csv or row data.
        public static void selectDelimComboDecimalValue(ComboBox comboBox, string decimalValue)
        {
            // Expects the combo to have been filled by addCharControlAscii or
            // addCharControlEbcdic, because each item is cast to CharControl.
            for (int x = 0; x < comboBox.Items.Count; x++)
            {
                // The try covers both the cast and the number conversion: an item that is not a
                // CharControl is skipped, and a decimalValue that is not a number throws on every
                // pass, so nothing gets selected and the old selection stays.
                try
                {
                    // pull decimal value from index, need to convert it.
                    if (((CharControl)comboBox.Items.GetItemAt(x)).decimalValue == Convert.ToInt32(decimalValue))
                    {
                        comboBox.SelectedIndex = x;
                        // The first match wins, so in the ASCII list "44" selects index 0 (the
                        // leading Comma), not the second Comma further down.
                        break;
                    }
                }
                catch
                {
                    // do nothing at this time.
                }
            }
        }

        // used to load up the combo box with Delimiter object controls.
        public static void addCharControlAscii(ComboBox comboBox)
        {
            // The combo is cleared first, so calling this again replaces the items rather than
            // appending a second copy.
            comboBox.Items.Clear();
            // Comma, pipe and tab sit at the top and appear again later in numeric order; the top
            // entries are the first hits for 44, 124 and 9 in selectDelimComboDecimalValue.
            comboBox.Items.Add(new CharControl("44|,|Comma"));
            // The pipe uses the three-argument constructor because the single-string form uses '|'
            // itself as its separator, so the pipe symbol cannot be written that way.
            comboBox.Items.Add(new CharControl(124, "|", "Pipe"));
            comboBox.Items.Add(new CharControl("9|HT|Horizontal Tabulation"));
            comboBox.Items.Add(new CharControl("0|NUL|Null"));
            comboBox.Items.Add(new CharControl("1|STX|Start of Header"));
            comboBox.Items.Add(new CharControl("2|SOT|Start of Text"));
            comboBox.Items.Add(new CharControl("3|ETX|End of Text"));
            comboBox.Items.Add(new CharControl("4|EOT|End of Transmission"));
            comboBox.Items.Add(new CharControl("5|ENQ|Enquiry"));
            comboBox.Items.Add(new CharControl("6|ACK|Acknowledge"));
            comboBox.Items.Add(new CharControl("7|BEL|Bell"));
            comboBox.Items.Add(new CharControl("8|BS|BackSpace"));
            comboBox.Items.Add(new CharControl("9|HT|Horizontal Tabulation"));
            comboBox.Items.Add(new CharControl("10|LF|Line Feed"));
            comboBox.Items.Add(new CharControl("11|VT|Vertical Tabulation"));
            comboBox.Items.Add(new CharControl("12|FF|Form Feed"));
            comboBox.Items.Add(new CharControl("13|CR|Carriage Return"));
            comboBox.Items.Add(new CharControl("14|SO|Shift Out"));
            comboBox.Items.Add(new CharControl("15|SI|Shift In"));
            comboBox.Items.Add(new CharControl("16|DLE|Data Link Escape"));
            comboBox.Items.Add(new CharControl("17|DC1|Device Control 1 (XON)"));
            comboBox.Items.Add(new CharControl("18|DC2|Device Control 2"));
            comboBox.Items.Add(new CharControl("19|DC3|Device Control 3 (XOFF)"));
            comboBox.Items.Add(new CharControl("20|DC4|Device Control 4"));
            comboBox.Items.Add(new CharControl("21|NAK|Negative acknowledge"));
            comboBox.Items.Add(new CharControl("22|SYN|Synchronous Idle"));
            comboBox.Items.Add(new CharControl("23|ETB|End of Transmission Block"));
            comboBox.Items.Add(new CharControl("24|CAN|Cancel"));
            comboBox.Items.Add(new CharControl("25|EM|End of Medium"));
            comboBox.Items.Add(new CharControl("26|SUB|Substitute"));
            comboBox.Items.Add(new CharControl("27|ESC|Escape"));
            comboBox.Items.Add(new CharControl("28|FS|File Separator"));
            comboBox.Items.Add(new CharControl("29|GS|Group Separator"));
            comboBox.Items.Add(new CharControl("30|RS|Record Separator"));
            comboBox.Items.Add(new CharControl("31|US|Unit Separator"));
            // Space is shown as the text [Space], so the entry is not blank in the list.
            comboBox.Items.Add(new CharControl("32|[Space]|Space"));
            comboBox.Items.Add(new CharControl("33|!|Exclamation mark"));
            // The escaped quote makes the shown symbol a double quote character.
            comboBox.Items.Add(new CharControl("34|\"|Quotes")); 
            comboBox.Items.Add(new CharControl("35|#|Hash")); 
            comboBox.Items.Add(new CharControl("36|$|Dollar")); 
            comboBox.Items.Add(new CharControl("37|%|Percent")); 
            comboBox.Items.Add(new CharControl("38|&|Ampersand")); 
            comboBox.Items.Add(new CharControl("39|'|Apostrophe")); 
            comboBox.Items.Add(new CharControl("40|(|Open bracket")); 
            comboBox.Items.Add(new CharControl("41|)|Close bracket")); 
            comboBox.Items.Add(new CharControl("42|*|Asterisk")); 
            comboBox.Items.Add(new CharControl("43|+|Plus")); 
            comboBox.Items.Add(new CharControl("44|,|Comma")); 
            comboBox.Items.Add(new CharControl("45|-|Dash")); 
            comboBox.Items.Add(new CharControl("46|.|Full stop")); 
            comboBox.Items.Add(new CharControl("47|/|Slash")); 
            // The list jumps from 47 to 58, from 64 to 91 and from 96 to 123, so digits and
            // letters are not offered as delimiters.
            comboBox.Items.Add(new CharControl("58|:|Colon")); 
            comboBox.Items.Add(new CharControl("59|;|Semi-colon")); 
            comboBox.Items.Add(new CharControl("60|<|Less than")); 
            comboBox.Items.Add(new CharControl("61|=|Equals")); 
            comboBox.Items.Add(new CharControl("62|>|Greater than")); 
            comboBox.Items.Add(new CharControl("63|?|Question mark")); 
            comboBox.Items.Add(new CharControl("64|@|At")); 
            comboBox.Items.Add(new CharControl("91|[|Open square bracket")); 
            comboBox.Items.Add(new CharControl("92|\\|Backslash")); 
            comboBox.Items.Add(new CharControl("93|]|Close square bracket")); 
            comboBox.Items.Add(new CharControl("94|^|Caret / hat")); 
            comboBox.Items.Add(new CharControl("95|_|Underscore")); 
            comboBox.Items.Add(new CharControl("96|`|Grave accent")); 
            comboBox.Items.Add(new CharControl("123|{|Open brace")); 
            comboBox.Items.Add(new CharControl(124, "|", "Pipe"));
            comboBox.Items.Add(new CharControl("125|}|Close brace")); 
            comboBox.Items.Add(new CharControl("126|~|Tilde")); 
            comboBox.Items.Add(new CharControl("127|DEL|Delete")); 
            // Undefined with value -1 is always the last entry, so a search for -1 can still find
            // an item.
            comboBox.Items.Add(new CharControl("-1|UNDEF|Undefined"));
        }

        public static void addCharControlEbcdic(ComboBox comboBox)
        {
            // Cleared first, like the ASCII list, so the two tables can be swapped on the same
            // combo.
            comboBox.Items.Clear();
            // The numbers here are EBCDIC codes, so the same symbol has a different value than in
            // the ASCII list, e.g. comma is 107 here and 44 there.
            comboBox.Items.Add(new CharControl("0|NUL|Null"));
            comboBox.Items.Add(new CharControl("1|SOH|Start of Heading"));
            comboBox.Items.Add(new CharControl("2|STX|Start of Text"));
            comboBox.Items.Add(new CharControl("3|ETX|End of Text"));
            comboBox.Items.Add(new CharControl("4|PF|Punch Off"));
            comboBox.Items.Add(new CharControl("5|HT|Horizontal Tab"));
            comboBox.Items.Add(new CharControl("6|LC|Lower Case"));
            comboBox.Items.Add(new CharControl("7|DEL|Delete"));
            comboBox.Items.Add(new CharControl("10|SMM|Start of Manual Message"));
            comboBox.Items.Add(new CharControl("11|VT|Vertical Tab"));
            comboBox.Items.Add(new CharControl("12|FF|Form Feed"));
            comboBox.Items.Add(new CharControl("13|CR|Carriage Return"));
            comboBox.Items.Add(new CharControl("14|SO|Shift Out"));
            comboBox.Items.Add(new CharControl("15|SI|Shift In"));
            comboBox.Items.Add(new CharControl("16|DLE|Data Link Escape"));
            comboBox.Items.Add(new CharControl("17|DC1|Device Control 1"));
            comboBox.Items.Add(new CharControl("18|DC2|Device Control 2"));
            comboBox.Items.Add(new CharControl("19|TM|Tape Mark"));
            comboBox.Items.Add(new CharControl("20|RES|Restore"));
            comboBox.Items.Add(new CharControl("21|NL|New Line"));
            comboBox.Items.Add(new CharControl("22|BS|Backspace"));
            comboBox.Items.Add(new CharControl("23|IL|Idle"));
            comboBox.Items.Add(new CharControl("24|CAN|Cancel"));
            comboBox.Items.Add(new CharControl("25|EM|End of Medium"));
            comboBox.Items.Add(new CharControl("26|CC|Cursor Control"));
            comboBox.Items.Add(new CharControl("27|CU1|Customer Use 1"));
            comboBox.Items.Add(new CharControl("28|IFS|Interchange File Separator"));
            comboBox.Items.Add(new CharControl("29|IGS|Interchange Group Separator"));
            comboBox.Items.Add(new CharControl("30|IRS|Interchange Record Separator"));
            comboBox.Items.Add(new CharControl("31|IUS|Interchange Unit Separator"));
            comboBox.Items.Add(new CharControl("32|DS|Digit Select"));
            comboBox.Items.Add(new CharControl("33|SOS|Start of Significance"));
            comboBox.Items.Add(new CharControl("34|FS|Field Separator"));
            comboBox.Items.Add(new CharControl("36|BYP|Bypass"));
            comboBox.Items.Add(new CharControl("37|LF|Line Feed"));
            comboBox.Items.Add(new CharControl("38|ETB|End of Transmission Block"));
            comboBox.Items.Add(new CharControl("39|ESC|Escape"));
            comboBox.Items.Add(new CharControl("42|SM|Set Mode"));
            comboBox.Items.Add(new CharControl("43|CU2|Customer Use 2"));
            comboBox.Items.Add(new CharControl("45|ENQ|Enquiry"));
            comboBox.Items.Add(new CharControl("46|ACK|Acknowledge"));
            comboBox.Items.Add(new CharControl("47|BEL|Bell"));
            comboBox.Items.Add(new CharControl("50|SYN|Synchronous Idle"));
            comboBox.Items.Add(new CharControl("52|PN|Punch On"));
            comboBox.Items.Add(new CharControl("53|RS|Reader Stop"));
            comboBox.Items.Add(new CharControl("54|UC|Upper Case"));
            comboBox.Items.Add(new CharControl("55|EOT|End of Transmission"));
            comboBox.Items.Add(new CharControl("59|CU3|Customer Use 3"));
            comboBox.Items.Add(new CharControl("60|DC4|Device Control 4"));
            comboBox.Items.Add(new CharControl("61|NAK|Negative Acknowledge"));
            comboBox.Items.Add(new CharControl("63|SUB|Substitute"));
            comboBox.Items.Add(new CharControl("64|SP|Space"));
            comboBox.Items.Add(new CharControl("74|¢|Cent Sign"));
            comboBox.Items.Add(new CharControl("75|.|Period"));
            comboBox.Items.Add(new CharControl("76|<|Less-than Sign"));
            comboBox.Items.Add(new CharControl("77|(|Left Parenthesis"));
            comboBox.Items.Add(new CharControl("78|+|Plus Sign"));
            // The Logical OR bar is the '|' character, so it needs the three-argument constructor,
            // as the ASCII pipe does.
            comboBox.Items.Add(new CharControl(79, "|", "Logical OR"));
            comboBox.Items.Add(new CharControl("80|&|Ampersand"));
            comboBox.Items.Add(new CharControl("90|!|Exclamation Point"));
            comboBox.Items.Add(new CharControl("91|$|Dollar Sign"));
            comboBox.Items.Add(new CharControl("92|*|Asterisk"));
            comboBox.Items.Add(new CharControl("93|)|Right Parenthesis"));
            comboBox.Items.Add(new CharControl("94|;|Semicolon"));
            comboBox.Items.Add(new CharControl("95|¬|Logical NOT"));
            comboBox.Items.Add(new CharControl("96|-|Hyphen or Minus Sign"));
            comboBox.Items.Add(new CharControl("97|/|Slash or Virgule"));
            comboBox.Items.Add(new CharControl("107|,|Comma"));
            comboBox.Items.Add(new CharControl("108|%|Percent"));
            comboBox.Items.Add(new CharControl("109|_|Underscore"));
            comboBox.Items.Add(new CharControl("110|>|Greater-than Sign"));
            comboBox.Items.Add(new CharControl("111|?|Question Mark"));
            comboBox.Items.Add(new CharControl("122|:|Colon"));
            comboBox.Items.Add(new CharControl("123|#|HashTag or Number Sign"));
            comboBox.Items.Add(new CharControl("124|@|At Sign"));
            comboBox.Items.Add(new CharControl("125|'|Single Quote"));
            comboBox.Items.Add(new CharControl("126|=|Equal Sign"));
            // The escaped quote makes the shown symbol a double quote, with EBCDIC value 127,
            // which is Delete in the ASCII list.
            comboBox.Items.Add(new CharControl("127|\"|Double Quote"));
            comboBox.Items.Add(new CharControl("185|`|Grave Accent"));

            // got to toss this into there just in case you came across it.
            comboBox.Items.Add(new CharControl("-1|UNDEF|Undefined"));
        }

        /// <summary>
        /// Returns "" when nothing is selected; otherwise SelectedValue, which is the selected item
        /// itself when no SelectedValuePath is set, turned into text.
        /// </summary>
        public static string getSelectedComboValue(ComboBox combo)
        {
            if (combo.SelectedIndex >= 0) {
                return combo.SelectedValue.ToString();
            } else { 
                return ""; 
            }
        }


        public static void selectListValue(ListBox list, string value)
        {
            // Compares each item's ToString with the value through match; with no break the last
            // matching item is the one left selected, and with no match the selection is
            // unchanged.
            for (int x = 0; x < list.Items.Count; x++)
            {
                if (match(list.Items.GetItemAt(x).ToString(), value))
                {
                    list.SelectedIndex = x;
                }
            }
        }

        /// <summary>
        /// Same rule as getSelectedComboValue, for a ListBox: "" when nothing is selected, else the
        /// selected value as text.
        /// </summary>
        public static string getSelectedListValue(ListBox combo)
        {
            if (combo.SelectedIndex >= 0) {
                return combo.SelectedValue.ToString();
            } else { 
                return ""; 
            }
        }

        // allow digits only as text input.
        public static void tbEnableNumeric(TextBox textBox)
        {
            // Each call attaches the handler again, so one call per TextBox is enough.
            textBox.PreviewTextInput += tbNumericHandler;
        }

        public static void tbNumericHandler(object sender, TextCompositionEventArgs e)
        {
            // Only the last character of the incoming text is tested; a digit passes, while e.g.
            // "a", "-" or "." is blocked, so negative and decimal numbers cannot be typed.
            if (!Char.IsDigit(e.Text, e.Text.Length - 1))
            {
                // Setting Handled cancels the input, so the character never reaches the TextBox.
                e.Handled = true;
            }
        }

        // used to deploy job into running maestro service.
        public static bool deploy(string jobName, string jobData)
        {
            try
            {
                // Returns the server's own success flag; unlike the query methods, no busy cursor
                // is shown during this call.
                return MaestroServerRPC.client.deploy(
                       MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                       jobName, jobData);
            } catch (SystemException gex) { 
                // A failure is shown to the user and returned as false, so callers cannot tell a
                // refused deploy from a failed call.
                MaestroMessageBox.Show("Deploy Error", gex); 
                return false; 
            }
        }

        public static string runJob(string jobName)
        {
            try {
                // Returns the server's reply text for the started job.
                return MaestroServerRPC.client.runJob(
                    MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, jobName); 
            } catch (SystemException gex) { 
                // On failure the error is shown in a message box and null is returned, so callers
                // must test for null before using the reply.
                MaestroMessageBox.Show("Run Error", gex); 
                return null; 
            }
        }
        
    }
}
