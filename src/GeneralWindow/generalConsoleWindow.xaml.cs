/*
 * Displays a step's text output, with combo boxes for font size and for switching between the full
 * text and a parsed extract. When the step's job type contains HADOOP_SPARK, initSparkPreview
 * keeps only the table-like lines in output_data. When no step is given, the raw text is shown as
 * is. isParsedDataAvailable tells the caller whether the extract holds enough lines to be used.
 */
using BRALEVAN.UserControls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
	public partial class GeneralConsoleWindow : Window
	{
		StepItem step;
		string output_data = "";
		string all_data = "";
		public bool isParsedDataAvailable = false;
		public GeneralConsoleWindow(StepItem stepItem, string title, string data)
        {
            this.InitializeComponent();
            this.tbTitle.Text = title;
            step = stepItem;

            cbFontSize.Items.Add("10");
            cbFontSize.Items.Add("12");
            cbFontSize.Items.Add("14");
            cbFontSize.Items.Add("16");
            cbFontSize.Items.Add("18");
            cbFontSize.Items.Add("20");
            cbShow.Items.Add("Parsed Data");
            cbShow.Items.Add("RAW Data");
            // Attached before initSparkPreview runs, so its programmatic choice of RAW Data
            // already switches the shown text.
            cbFontSize.SelectionChanged += cbFontSize_SelectionChanged;
            cbShow.SelectionChanged += cbShow_SelectionChanged;
            
            all_data = data;
            // Without a step there is nothing to parse, so the raw text is shown.
            if (step == null)
            {
                tbData.Text = data;
                return;
            }

            // For other job types, tbData is not filled here; the text appears once the user picks
            // a view in cbShow.
            if (step.getJobType().Contains("HADOOP_SPARK"))
            {
                initSparkPreview(data);
            }
        }

		private void cbShow_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (cbShow.SelectedIndex >= 0)
			{
				if (GlobalVariables.match(cbShow.SelectedValue.ToString(), "Parsed Data")) tbData.Text = output_data;
				if (GlobalVariables.match(cbShow.SelectedValue.ToString(), "RAW Data")) tbData.Text = all_data;
			}
		}

		private void cbFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (cbFontSize.SelectedIndex >= 0)
			{
				// The items are the fixed strings 10 to 20, so the parse always receives a number.
				tbData.FontSize = int.Parse(cbFontSize.SelectedValue.ToString());
			}

		}
		private void initSparkPreview(string text_data)
		{
			try
			{
				string[] lines = text_data.Split('\n');
				tbData.Text = "";
				foreach (string line in lines)
				{
					// Keeps lines containing both '+' and '-', such as "+---+" borders, and lines
					// containing '|', which are table rows.
					if (containsChar(line, '+') && containsChar(line, '-')) tbData.Text = tbData.Text + line + "\n";
					if (containsChar(line, '|')) tbData.Text = tbData.Text + line + "\n";
				}
				output_data = tbData.Text;

				// Set before the check below, which resets it to false when too few lines were
				// kept.
				isParsedDataAvailable = true;

				//data unavailable
				if (output_data.Split('\n').Length <= 2)
				{
					MessageBox.Show("Data is unavailable or exception is thrown","Error");
					GlobalVariables.selectComboValue(cbShow, "RAW Data");
					isParsedDataAvailable = false;
				}

			}
			catch { }
		}

		private bool containsChar(string line, char ch)
		{
			if (line.Contains(ch)) return true;
			return false;
		}
	}
}
