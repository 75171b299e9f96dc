/*
 * Edits one data-quality definition that pairs a source metric (table, column, expression, SQL,
 * filter condition) with a target metric, under a group ID and a metric type. The constructor
 * fills the fields and runs check() at once. Callers feed candidate tables and "table/column/…"
 * lines through the add methods. Column lines are kept only when they match the table text already
 * entered, so set the table before feeding its columns. setDateColumn and setName derive defaults
 * from those lines. saveToDatabase runs check() again and only then sends every field through
 * MaestroServerRPC.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;

namespace BRALEVAN.UserControls;
/// <summary>
/// Interaction logic for DQ_Definition.xaml
/// </summary>
public partial class DQ_Definition : UserControl
{
    public bool checkPassed=false;
    /// <summary>
    /// Identifier passed unchanged to upsertDQDefinition; set only from the constructor argument.
    /// </summary>
    public long dq_id=0;

    /// <summary>
    /// Raw lines accepted by addSourceColumn, one per distinct column, in the order they arrived.
    /// </summary>
    public List<string> listSourceLines = new List<string>();
    /// <summary>
    /// Raw lines accepted by addTargetColumn; getDateColumn reads their third '/' segment, so a
    /// line with fewer than three segments makes it throw.
    /// </summary>
    public List<string> listTargetLines = new List<string>();
    
    public DQ_Definition(long dq_id_in,
        string dq_group_id,
        string dq_type,
        string dq_name,
        string src_table,
        string src_column,
        string src_expression,
        string src_query,
        string src_filter_condition,
        string tgt_table,
        string tgt_column,
        string tgt_expression,
        string tgt_query,
        string tgt_filter_condition
        )
    {
        // Must run first, because every control used below is created here.
        InitializeComponent();
        cbMetricsType.Items.Add("Count");
        cbMetricsType.Items.Add("Sum");
        cbMetricsType.Items.Add("Min");
        cbMetricsType.Items.Add("Max");
        cbMetricsType.Items.Add("Avg");

        tbSourceCondition.Text = src_filter_condition;
        tbTargetCondition.Text = tgt_filter_condition;

        tbMetricsName.Text = dq_name;
        dq_id=dq_id_in;
        tbGroupID.Text=dq_group_id;
        cbMetricsType.Text=dq_type;
        cbSourceTable.Text=src_table;
        cbSourceColumn.Text = src_column;
        tbSourceExpression.Text = src_expression;
        tbSourceSQL.Text = src_query;
        tbTargetTable.Text = tgt_table;
        cbTargetColumn.Text = tgt_column;
        tbTargetExpression.Text=tgt_expression;
        tbTargetSQL.Text = tgt_query;
        // Runs validation immediately so a loaded definition shows its first missing field in the
        // header; the result is discarded.
        check();
    } 
    
    /// <summary>
    /// Tests twelve fields in a fixed order: group, metric type, source table, column, expression,
    /// SQL, then target table, column, expression, SQL, then both filter conditions. At the first
    /// field that hasEmptyText reports, it colours hGroup red, sets a tooltip naming that field and
    /// returns false. It returns true only when all twelve pass, so the filter conditions are
    /// required too.
    /// </summary>
    public bool check()
    {
        
        if (GlobalVariables.hasEmptyText(tbGroupID))// No Grouping
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Group ID Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed or Invalid";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(cbMetricsType))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Metrics Type Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(cbSourceTable))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Source Table Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(cbSourceColumn))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Source Column Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(tbSourceExpression))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Source Expression Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(tbSourceSQL))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Source SQL Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(tbTargetTable))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Target Table Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(cbTargetColumn))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Target Column Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(tbTargetExpression))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Target Expression Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        if (GlobalVariables.hasEmptyText(tbTargetSQL))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Target SQL Missing or Invalid";
            return false;
        }


        if (GlobalVariables.hasEmptyText(tbSourceCondition))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Source Filter Condition Missing or Invalid";
            return false;
        }


        if (GlobalVariables.hasEmptyText(tbTargetCondition))
        {
            hGroup.Foreground = System.Windows.Media.Brushes.Red;
            hGroup.ToolTip = "Target Filter Condition Missing or Invalid";
            return false;
        }else
        {
            hGroup.ToolTip = "Check Passed";
            hGroup.Foreground = System.Windows.Media.Brushes.Black;
        }

        return true;
    }
    /// <summary>
    /// Builds the name as type/target table/target column/group, then trims and lower-cases it. For
    /// example, "Count", " Orders ", "order_date" and " 7 " become "count/orders/order_date/7".
    /// Exceptions are swallowed and the method returns false on every path.
    /// </summary>
    public bool setName()
    {
        try
        {
            tbMetricsName.Text=cbMetricsType.Text+"/"+tbTargetTable.Text.Trim()+"/"+cbTargetColumn.Text+"/"+tbGroupID.Text.Trim();
            tbMetricsName.Text=tbMetricsName.Text.Trim().ToLower();
        }catch{}
        return false;
    }

/// <summary>
/// Case-insensitive prefix test against the current source table plus "/". For example, with table
/// "Orders", the line "orders/id/bigint" adds "id". Repeated columns are ignored, and the raw line
/// is stored only when its column is new.
/// </summary>
public void addSourceColumn(string data)
    {
        if(data.ToLower().StartsWith(cbSourceTable.Text.ToLower()+"/"))
        {
            if(!GlobalVariables.listContains(cbSourceColumn,data.Split('/')[1]))
            {
                cbSourceColumn.Items.Add(data.Split('/')[1]);
                listSourceLines.Add(data);
            }
        }
    }

/// <summary>
/// Same filtering as addSourceColumn, against the target table text and the target lists.
/// </summary>
public void addTargetColumn(string data)
    {
        if(data.ToLower().StartsWith(tbTargetTable.Text.ToLower()+"/"))
        {
            if(!GlobalVariables.listContains(cbTargetColumn,data.Split('/')[1]))
            {
                cbTargetColumn.Items.Add(data.Split('/')[1]);
                listTargetLines.Add(data);
            }
        }
    }
    
    
    /// <summary>
    /// Copies the target table into the source combo only when that exact name is already one of
    /// the source items.
    /// </summary>
    public void scanExactMatch()
    {
        if(GlobalVariables.listContains(cbSourceTable,tbTargetTable.Text))
        {
            cbSourceTable.Text=tbTargetTable.Text;
            GlobalVariables.selectComboValue(cbSourceTable,tbTargetTable.Text);
        }
    }


    public void addSourceTable(string data)
    {
        if(!GlobalVariables.listContains(cbSourceTable,data))
        {
            cbSourceTable.Items.Add(data);
        }
    }

/// <summary>
/// Case-insensitive substring test. Any text containing "date" or "timestamp" passes, e.g.
/// "DATETIME" or "updated".
/// </summary>
private bool isDate(string column)
	{
        if(column.ToLower().Contains("timestamp") || column.ToLower().Contains("date"))
        return true;
        return false;
	}
    /// <summary>
    /// Returns the column segment of the first target line whose third segment passes isDate, in
    /// insertion order, or "" when no line passes.
    /// </summary>
    private string getDateColumn()
	{
        foreach (var item in listTargetLines)
        {
            if (isDate(item.Split('/')[2])) return item.Split('/')[1];
        }
        return "";
	}
    /// <summary>
    /// Fills the target column with the date column only when it is empty. The source column is
    /// then set to that same date column whenever the target column is non-empty. The name is
    /// rebuilt even when no date column is found.
    /// </summary>
    public void setDateColumn()
	{
        var c=getDateColumn();
        if(!string.IsNullOrEmpty(c))
	    {
            if(string.IsNullOrEmpty(cbTargetColumn.Text))
			{
            GlobalVariables.selectComboValue(cbTargetColumn,c);
            }
            if(!string.IsNullOrEmpty(cbTargetColumn.Text))
            GlobalVariables.selectComboValue(cbSourceColumn,c);
		}
        setName();
	}
	
public bool saveToDatabase(ListBox list)
{
	// Validation runs first, so an incomplete form never reaches the server.
	if(!check()) return false;
	try{
		 // Sends the name exactly as shown; setName is not called here. Returns true only when the
		 // server call returns true.
		 if(MaestroServerRPC.client.upsertDQDefinition(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,dq_id,tbGroupID.Text,cbMetricsType.Text,tbMetricsName.Text,
			 cbSourceTable.Text,cbSourceColumn.Text,tbSourceExpression.Text,tbSourceSQL.Text,tbSourceCondition.Text,
			 tbTargetTable.Text,cbTargetColumn.Text,tbTargetExpression.Text,tbTargetSQL.Text,tbTargetCondition.Text))
		 return true;
	}catch(SystemException ex)
	{
		// Only SystemException-derived errors are caught and shown; other exceptions propagate to
		// the caller.
		MaestroMessageBox.Show("Error",ex,null);
	}
		 return false;
	}
}
