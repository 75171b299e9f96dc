/*
 * A row for one output column of a join, showing its name, data type and alias. The alias is
 * either set directly or derived from a column name of the form source.column; the constructor
 * derives it when it is passed "UNKNOWN". getColumnMeta hands the alias and type on as a
 * ColumnMeta, and clone builds a new row from the same three texts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Text.Json;
using BRALEVAN.MetaData;
using System.ServiceModel;
using System.Windows.Media.Animation;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for JoinOutputColumn.xaml
    /// </summary>
    public partial class JoinOutputColumn : UserControl
    {
        public JoinOutputColumn(string col_name,string data_type, string col_alias)
        {
            InitializeComponent();
            this.tbColumnName.Text = col_name;
            this.tbDataType.Text = data_type;
            this.tbAlias.Text = col_alias;
            if (GlobalVariables.match(col_alias, "UNKNOWN"))
            {
                this.setAlias();
            }

        }

        public JoinOutputColumn clone()
        {
            return new JoinOutputColumn(this.tbColumnName.Text, this.tbDataType.Text, this.tbAlias.Text);


        }

        public void setAlias(String alias)
        {
            this.tbAlias.Text = alias;
        }

        public void setAlias()
        {
            
            // Example: "$3.amount" splits into two tokens and gives the alias "amount"; "amount"
            // or "a.b.c" gives "UNKNOWN".
            string[] tokens = this.tbColumnName.Text.Split('.');
            if (tokens.Length == 2)
            {
                this.tbAlias.Text = tokens[1];
            }
            else
            {
                this.tbAlias.Text = "UNKNOWN";
            }

        }

        public void setAliasPost()
        {

            string[] tokens = this.tbColumnName.Text.Split('.');
            if (tokens.Length == 2)
            {
                // Example: "$3.amount" gives "amount_3". int.Parse throws FormatException when the
                // first token is not a number once "$" is removed, as in "src.amount".
                int sourceID = int.Parse(tokens[0].Replace("$", ""));
                this.tbAlias.Text = tokens[1]+"_"+ sourceID.ToString();
            }
            else
            {
                this.tbAlias.Text = "UNKNOWN";
            }

        }


        public MetaData.ColumnMeta getColumnMeta()
        {

            // The alias, not the original column name, becomes the output column's name.
            return new MetaData.ColumnMeta(this.tbAlias.Text, this.tbDataType.Text);
        }
    }
}
