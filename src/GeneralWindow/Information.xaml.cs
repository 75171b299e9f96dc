/*
 * Shows a message in a window whose title and body text come from the two constructor arguments.
 */
using Microsoft.Web.WebView2.Wpf;
using BRALEVAN.MetaData;
using System;
using System.Windows;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BRALEVAN.GeneralWindow
{
    public partial class Information : Window
    {
        public Information(String title_name, String message)
        {
            InitializeComponent();
            this.Title = title_name;
            this.tbInfo.Text = message;
        }
    }
}
