/*
 * Shows the metadata of the workflow row selected in a grid and sends edits back to the server.
 * The constructor copies the row's columns into text boxes and keeps the job type and platform in
 * fields. The update handler sends those two fields back unchanged, along with the edited text,
 * the RPC token, the user and the lock id.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Properties;
using BRALEVAN.UserControls;
using Microsoft.Win32;
using System;
using System.Data;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;


namespace BRALEVAN.GeneralWindow
{
	/// <summary>
	/// Interaction logic for JobMetaData.xaml
	/// </summary>
	public partial class JobMetaData : Window
	{
		/// <summary>
		/// Type and platform have no edit box; they are kept from the selected row so the update
		/// call can send them back as they were.
		/// </summary>
		String job_platform = "";
		String job_type = "";

		public JobMetaData(System.Windows.Controls.DataGrid dg_workflow)
		{
			InitializeComponent();
			// SelectedIndex is -1 when no row is selected; the window then shows an error and
			// hides without filling any field.
			if (dg_workflow.SelectedIndex >= 0)
			{
				System.Data.DataRowView rc_drv = (System.Data.DataRowView)dg_workflow.SelectedItem;
				imgJobType.Source = GlobalVariables.getStepImage(rc_drv["_job_type"].ToString()).ImageSource;
				imgJobType.ToolTip = rc_drv["_job_type"].ToString();
				job_type = rc_drv["_job_type"].ToString();
				job_platform = rc_drv["_job_platform"].ToString();
				tbJobName.Text = rc_drv["_job_name"].ToString();
				tbDescription.Text = rc_drv["_job_description"].ToString();
				tbTags.Text = rc_drv["_job_tags"].ToString();
				tbComments.Text = rc_drv["_last_comment"].ToString();
				tbServiceNotes.Text = rc_drv["_service_notes"].ToString();
				tbServiceURL.Text = rc_drv["_service_url"].ToString();
			}
			else
			{
				MessageBox.Show("Error loading job details");
				this.Hide();
			}
		}

		private void btnUpdateJobDescription_Click(object sender, RoutedEventArgs e)
		{
			// An empty job name skips the server call without any message.
			if (tbJobName.Text.Length > 0)
			{
				try
				{
					// The window hides only when the server returns true; a false result leaves it
					// open with no message.
					if (MaestroServerRPC.client.setDeployedJobFileMeta(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, tbJobName.Text, job_type, tbDescription.Text, job_platform, MaestroServerRPC.LOCK_ID,
						tbTags.Text, tbComments.Text, tbServiceNotes.Text, tbServiceURL.Text))
					{
						MessageBox.Show("Metadata updated");
						this.Hide();
					}
				}
				catch (SystemException ex)
				{
					// Only exceptions derived from SystemException are caught here; others
					// propagate to the caller.
					MaestroMessageBox.Show("Error", ex, this);
				}
			}

		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Hide();
		}

	}
}
