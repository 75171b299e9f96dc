/*
 * Shows one filter condition in an editable text box. An empty condition is shown as the literal
 * NULL, and clone rebuilds a copy from the box's current text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Data.Common;
using System.Net.WebSockets;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for OnstageFilter.xaml
    /// </summary>
    public partial class OnstageFilter : UserControl
    {

        public OnstageFilter(string condition)
        {
            InitializeComponent(); 
            // Null or empty input becomes the literal NULL, so the box never starts out blank.
            if (GlobalVariables.isNullOrEmpty(condition))
            {
                tbCondition.Text = "NULL";
            }
            else
            {
                tbCondition.Text = condition;
            }
               
        }

        /// <summary>
        /// Checks only that the user has not cleared the text; any non-empty text, NULL included,
        /// passes.
        /// </summary>
        public Boolean check()
        {
            if (GlobalVariables.isNullOrEmpty(tbCondition.Text))
            {
                return false;
            }

            return true;
        }

        public OnstageFilter clone()
        {
            return new OnstageFilter(tbCondition.Text);
        }


    }
}
