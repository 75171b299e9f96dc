/*
 * Shows a titled block of text output, with selectors for font size and for the raw or parsed
 * view. The full text is kept in all_data and is shown at once only when no StepItem is given.
 * initSparkPreview filters the text down to table-like lines, stores them in output_data and sets
 * isParsedDataAvailable.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls;

/// <summary>
/// Interaction logic for GeneralConsole.xaml
/// </summary>
public partial class GeneralConsole : UserControl
{
    /// <summary>
    /// Empty until initSparkPreview runs, so choosing "Parsed Data" before then clears the box.
    /// </summary>
    string output_data="";
    public bool isParsedDataAvailable=false;
    string all_data="";

    private StepItem? step;

    public GeneralConsole(StepItem? stepItem,string title,string data)
    {
        InitializeComponent();
        tbTitle.Text=title;
        step=stepItem;
                cbFontSize.Items.Add("10");
        cbFontSize.Items.Add("12");
        cbFontSize.Items.Add("14");
        cbFontSize.Items.Add("16");
        cbFontSize.Items.Add("18");
        cbFontSize.Items.Add("20");
        cbShow.Items.Add("Parsed Data");
        cbShow.Items.Add("RAW Data");
                // Handlers are attached after the items are added and nothing is selected, so
                // neither handler fires during construction.
                cbFontSize.SelectionChanged += cbFontSize_SelectionChanged;
        cbShow.SelectionChanged += cbShow_SelectionChanged;


        all_data=data;
        if(step==null) tbData.Text=data;
       


    }
        private void cbShow_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The guard skips the event raised when the selection is cleared, where SelectedValue
        // would be null.
        if(cbShow.SelectedIndex>=0)
		{ 
            if(GlobalVariables.match(cbShow.SelectedValue.ToString(),"Parsed Data"))
					{
                        tbData.Text=output_data;
		            }
            if(GlobalVariables.match(cbShow.SelectedValue.ToString(),"RAW Data"))
					{
                        tbData.Text=all_data;
		            }
        }
    }

    private void cbFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if(cbFontSize.SelectedIndex>=0)
		{
            // Every item is an integer string, so this sets the size to 10 through 20.
            tbData.FontSize=int.Parse(cbFontSize.SelectedValue.ToString());
        }
    }

    /// <summary>
    /// Keeps lines containing both '+' and '-' (borders such as "+---+") or containing '|' (cells
    /// such as "| a | b |"), and drops all other lines.
    /// </summary>
    private void initSparkPreview(string text_data)
    {
        try {
            var rows=text_data.Split('\n');
            tbData.Text="";
            foreach (var row in rows)
            {
                if(containsChar(row,'+') && containsChar(row,'-'))
                {
                    tbData.Text+=row+"\n";
                }
                if(containsChar(row,'|'))
                {
                    tbData.Text+=row+"\n";

                }
            }
        output_data=tbData.Text;
        isParsedDataAvailable=true;
        // Each kept line ends with "\n", so the split count is the kept lines plus one. A count of
        // two or less means at most one line survived, so the view switches to raw data and the
        // flag is cleared.
        if(output_data.Split('\n').Length<=2)
				{ 
                    MessageBox.Show("Data is unavailable or exception is thrown","Error");
                    GlobalVariables.selectComboValue(cbShow,"RAW Data");
                    isParsedDataAvailable=false;
		        }
        }catch{}
    }

    private bool containsChar(string line,char ch)
    {
        if(line.Contains(ch)) return true;
        return false;
    }

}
