/*
 * Stores named arguments as text lines of the form name,encoded-value, passing values through
 * Crypt.B64_Encode on write and Crypt.B64_Decode on read, and compares names with
 * GlobalVariables.match. Values come from plain strings or are read off WPF controls. The set
 * round-trips as text: getArgData joins the lines with newlines and the string constructor splits
 * them again.
 */
using BRALEVAN.Support;
using BRALEVAN.UserControls;
using System.Collections.Generic;
using System.Windows.Controls;

namespace BRALEVAN.MetaData
{
    public class AgentArg
    {
        /// <summary>
        /// Each entry is one line. The name is the text before the first comma and the encoded
        /// value is the second comma-separated part.
        /// </summary>
        public List<string> argListLine;
        
        /// <summary>
        /// Starts with a single DEFAULT entry whose stored value is the encoded text NULL, so the
        /// list is not empty after construction.
        /// </summary>
        public AgentArg()
        {
            this.argListLine = new List<string>();
            this.addArg("DEFAULT", "NULL");
        }

        /// <summary>
        /// Loads the lines as given, without decoding or checking them. An empty string yields one
        /// empty line, and duplicate names are kept.
        /// </summary>
        public AgentArg(string arg_data)
        {
            this.argListLine = new List<string>();
            foreach (string line in arg_data.Split('\n'))
            {
                this.argListLine.Add(line);
            }
        }

        public void clear()
        {
            this.argListLine.Clear();
        }

        /// <summary>
        /// An existing name keeps its position and has its value replaced in place; otherwise a new
        /// line is appended. Calls to addArg therefore never create a second line for the same
        /// name.
        /// </summary>
        public void addArg(string arg, string value)
        {
            if (!this.argExists(arg))
            {
                this.argListLine.Add(arg + "," + Crypt.B64_Encode(value));
                return;
            }
            int arg_index = this.getArgIndex(arg);
            this.argListLine[arg_index] = arg + "," + Crypt.B64_Encode(value);
        }

        /// <summary>
        /// Stores the text of SelectedValue, so the control needs a selection when this is called.
        /// </summary>
        public void addArg(string arg, ComboBox value)
        {
            if (!this.argExists(arg))
            {
                this.argListLine.Add(arg + "," + Crypt.B64_Encode(value.SelectedValue.ToString()));
                return;
            }
            int arg_index = this.getArgIndex(arg);
            this.argListLine[arg_index] = arg + "," + Crypt.B64_Encode(value.SelectedValue.ToString());
        }

        public void addArg(string arg, TextBox value)
        {
            if (!this.argExists(arg))
            {
                this.argListLine.Add(arg + "," + Crypt.B64_Encode(value.Text));
                return;
            }
            int arg_index = this.getArgIndex(arg);
            this.argListLine[arg_index] = arg + "," + Crypt.B64_Encode(value.Text);
        }

        /// <summary>
        /// An unset IsChecked counts as false. The stored text comes from bool.ToString, so it is
        /// True or False.
        /// </summary>
        public void addArg(string arg, RadioButton value)
        {
            if (!this.argExists(arg))
            {
                this.argListLine.Add(arg + "," + Crypt.B64_Encode(value.IsChecked.GetValueOrDefault().ToString()));
                return;
            }
            int arg_index = this.getArgIndex(arg);
            this.argListLine[arg_index] = arg + "," + Crypt.B64_Encode(value.IsChecked.GetValueOrDefault().ToString());
        }

        public void addArg(string arg, CheckBox value)
        {
            if (!this.argExists(arg))
            {
                this.argListLine.Add(arg + "," + Crypt.B64_Encode(value.IsChecked.GetValueOrDefault().ToString()));
                return;
            }
            int arg_index = this.getArgIndex(arg);
            this.argListLine[arg_index] = arg + "," + Crypt.B64_Encode(value.IsChecked.GetValueOrDefault().ToString());
        }

        private int getArgIndex(string arg)
        {
            for (int i = 0; i < this.argListLine.Count; i++)
            {
                if (GlobalVariables.match(this.argListLine[i].Split(',')[0], arg))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The null test uses case-sensitive Equals, so only lowercase null counts as no value. An
        /// empty string also counts as no value, as does a missing name.
        /// </summary>
        public bool hasValue(string arg)
        {
            if (this.getString(arg).Length <= 0)
            {
                return false;
            }
            if (this.getString(arg).Equals("null"))
            {
                return false;
            }
            return true;
        }

        public bool argExists(string arg)
        {
            foreach (string line in this.argListLine)
            {
                if (GlobalVariables.match(line.Split(',')[0], arg))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A missing name gives an empty string rather than a null reference. When a name appears
        /// on two lines, the first line wins.
        /// </summary>
        public string getArgValue(string arg)
        {
            foreach (string line in this.argListLine) { 
                string[] parts = line.Split(',');
                string value = parts[0];
                if (GlobalVariables.match(value, arg))
                {
                    return Crypt.B64_Decode(parts[1]);
                }
            }
            return "";
        }

        public string getString(string arg)
        {
            return this.getArgValue(arg);
        }

        public bool getBool(string arg)
        {
            return GlobalVariables.isTrue(this.getArgValue(arg));
        }

        /// <summary>
        /// Uses single newlines with none trailing, so passing the result to the string constructor
        /// rebuilds the same lines. An empty list gives an empty string.
        /// </summary>
        public string getArgData()
        {
            string ret = "";
            for (int p = 0; p < this.argListLine.Count; p++)
            {
                if (p == 0) { 
                    ret = this.argListLine[p];
                } else
                {
                    ret = ret + "\n" + this.argListLine[p];
                }
            }
            return ret;
        }

        /// <summary>
        /// Skips lines without a comma and any name that contains default in any case, so the
        /// DEFAULT placeholder is not shown.
        /// </summary>
        public void print(ListBox listBox)
        {
            foreach (string line in this.argListLine)
            {
                string[] parts = line.Split(',');
                string value = parts[0];
                if (parts.Length > 1 && !value.ToLower().Contains("default"))
                {
                    listBox.Items.Add(value + " = " + Crypt.B64_Decode(parts[1]));
                }
            }
        }

        /// <summary>
        /// Takes each value from getArgValue, so when a name occurs twice, both items carry the
        /// first line's value.
        /// </summary>
        public List<AgentArgItem> getArgItems()
        {
            List<AgentArgItem> itemList = new List<AgentArgItem>();
            foreach (string line in this.argListLine)
            {
                string[] parts = line.Split(',');
                itemList.Add(new AgentArgItem(parts[0], this.getArgValue(parts[0])));
            }
            return itemList;
        }
    }
}
