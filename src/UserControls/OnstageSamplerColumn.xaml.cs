/*
 * Holds one sampled column, a list of raw values with the header at index 0, and infers a SQL data
 * type from it. guessDataType tests the values from index 2 on against integer, timestamp and
 * decimal patterns in that order, and otherwise falls back to VARCHAR sized by getmaxSize. check
 * then rejects an empty name, a name with a space, or an UNKNOWN type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Data.Common;
using System.Net.WebSockets;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for OnstageSamplerColumn.xaml
    /// </summary>
    public partial class OnstageSamplerColumn : UserControl
    {
        public List<String> columnData;
 
        public OnstageSamplerColumn(string column_name, string data_type, List<string> column_data)
        {
            InitializeComponent();
            if (column_data != null)
            {
                // The caller's list is stored by reference, not copied, so later changes the
                // caller makes to it show up here.
                columnData = column_data;
            }
            else
            {
                columnData = new List<String>();
            }

            tbColumnName.Text = column_name;
            tbDataType.Text = data_type;
        }

        public void setColumnData(List<String> column_data)
        {
            // A null argument is ignored and the current list is kept.
            if (column_data != null)
            {
                columnData = column_data;
            }
        }

        public void enableView()
        {
            tbColumnName.IsEnabled = true;
            tbDataType.IsEnabled = true;
        }
        public void disableView()
        {
            tbColumnName.IsEnabled = false;
            tbDataType.IsEnabled = false;
        }

        /// <summary>
        /// Every entry counts toward the length, header included. For example, longest 5 gives 8,
        /// longest 13 gives 16 and longest 16 gives 24.
        /// </summary>
        public int getmaxSize()
        {
            // returns next roundfed to the nearest 8
            // minimum is 8
            int maxSize = 1;
            foreach (string item in columnData)
            {
                if (item.Length > maxSize)
                {
                    maxSize = item.Length; 
                }
            }
            if (maxSize < 8)
            {
                return 8;
            }
            else
            {
                return (maxSize / 8 * 8) + 8;
            }
        }

        public void guessDataType()
        {
            // At least three entries are needed so that one value exists at index 2. The order
            // matters: 12 is reported as INTEGER, and 1.5 fails the integer and timestamp tests
            // before matching DOUBLE.
            if (columnData.Count > 2)
            {
                if (isInteger())
                {
                    tbDataType.Text = "INTEGER";
                }
                else if(isTimeStamp())
                {
                    tbDataType.Text = "TIMESTAMP";
                }
                else if (isDouble())
                {
                    tbDataType.Text = "DOUBLE";
                }
                else
                {
                    tbDataType.Text = "VARCHAR(" + getmaxSize() + ")";
                }
            }
            else
            {
                tbDataType.Text = "UNKNOWN";
            }
        }

        private bool isInteger()
        {
            string pattern = @"^\d+$";
            bool result = true;
            // Each of the three tests skips null or empty values and strips carriage returns
            // before matching. A column whose values are all empty therefore reports INTEGER.
            for (int idx = 2; idx < columnData.Count; idx++)
            {
                string newStr = columnData[idx];
                if (!GlobalVariables.isNullOrEmpty(newStr) && !Regex.IsMatch(newStr.Replace("\r", ""), pattern))
                {
                    return false;
                }
            }
            return result;
        }

        private bool isTimeStamp()
        {
            // Only the yyyy-MM-dd HH:mm:ss layout with a single space matches; there are no
            // fractions or time zone.
            string pattern = @"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$"; 
            bool result = true;
            for (int idx = 2; idx < columnData.Count; idx++)
            {
                string newStr = columnData[idx];
                if (!GlobalVariables.isNullOrEmpty(newStr) && !Regex.IsMatch(newStr.Replace("\r", ""), pattern))
                {
                    return false;
                }
            }
            return result;
        }

        private bool isDouble()
        {
            // It needs digits on both sides of the dot, so .5, 5. and signed values do not match.
            string pattern = @"^\d+\.\d+$";
            bool result = true;
            for (int idx = 2; idx < columnData.Count; idx++)
            {
                string newStr = columnData[idx];
                if (!GlobalVariables.isNullOrEmpty(newStr) && !Regex.IsMatch(newStr.Replace("\r", ""), pattern))
                {
                    return false;
                }
            }
            return result;
        }

        public void headerColumnName()
        {
            // Copies the header value into the name box, but only when at least two entries exist.
            if (columnData.Count > 1)
            {
                tbColumnName.Text = columnData[0];
            }
        }

        public Boolean check()
        {
            if (tbColumnName.Text.Length == 0)
            {
                this.Background = Brushes.Red;
                return false;
            }

            if (tbColumnName.Text.Contains(" "))
            {
                this.Background = Brushes.Red;
                return false;
            }

            if (GlobalVariables.match(tbDataType.Text, "UNKNOWN"))
            {
                this.Background = Brushes.Red;
                return false;
            }
            this.Background = Brushes.Transparent;
            return true;
        }

    }
}
