/*
 * Builds a column list for a step by asking the server to read column names from a file in a given
 * directory matching a name pattern. A ColumnContainer is placed in gridColumns and refilled on
 * each profile run. Only columns whose onstage data type can be set for the step's job type are
 * kept. OK is accepted only when at least one column exists; the public container and okPressed
 * fields keep the result after the window hides.
 */
using MahApps.Metro.IconPacks;
using Microsoft.Win32;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text.Json;
using BRALEVAN.Properties;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;
using BRALEVAN.UserControls;


namespace BRALEVAN.GeneralWindow
{
	/// <summary>
	/// Interaction logic for LocalFileProfiler.xaml
	/// </summary>
	public partial class LocalFileProfiler : Window
	{
		/// <summary>
		/// Public; holds the profiled columns and stays readable after the window is hidden.
		/// </summary>
		public ColumnContainer container;
		private StepItem step;
		public Boolean okPressed = false;


		public LocalFileProfiler(StepItem step_in, String directory, String pattern)
		{
			InitializeComponent();
				
			container = new ColumnContainer();
			this.gridColumns.Children.Add(container);
			step = step_in;
			container.showOptions(step);

			tbDirectory.Text = directory;
			tbFileName.Text = pattern; 

			// Refresh and check buttons are hidden; the profile handler hides them again after
			// calling showOptions.
			container.btnRefresh.Visibility = Visibility.Hidden;
			container.btnCheck.Visibility = Visibility.Hidden;

		}


		
		private void btnProfile_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				container.clear();

				// Directory and pattern are trimmed, the delimiter is sent as typed, and an unset
				// header checkbox counts as false.
				foreach (String name in MaestroServerRPC.client.getOnstageIntegratorColumnNamesFromFileTemplate(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, 
					tbDirectory.Text.Trim(), tbFileName.Text.Trim(), checkHeader.IsChecked.GetValueOrDefault(), tbDelimiter.Text))
				{
					IntegratorColumn icol = new IntegratorColumn(step.getJobType(), name);
					SmartColumn smart = icol.getSmartColumn();
					// A column whose type cannot be set for this job type is dropped with no
					// message.
					if (smart.setOnstageDataType(step.getJobType()))
					{
						container.lbColumns.Add(smart);
					}
				}



				container.showOptions(step);
				container.btnRefresh.Visibility = Visibility.Hidden;
				container.btnCheck.Visibility = Visibility.Hidden;
			}
			catch (SystemException ex)
			{
				MaestroMessageBox.Show("Error", ex, this);
			}
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			// With no columns, OK is refused: okPressed stays false and the window stays open.
			if (container.lbColumns.Count == 0)
			{
				MessageBox.Show("Missing column(s)", "Error");
				okPressed = false;
				return;
			}
			okPressed = true;
			// Hide rather than Close, so the container and okPressed can still be read.
			this.Hide();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			 okPressed = false;
			this.Hide();

		}

	}
}
