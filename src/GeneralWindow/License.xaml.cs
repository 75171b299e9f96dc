/*
 * Lists the decoded parameters of the server's license and lets the user apply a new encrypted
 * license file. Both the load handler and the add handler send encrypted text to the server's
 * decrypt call with the token and user. They parse the result into an AgentArg and fill the list
 * with cloned items. Applying a file stores the raw encrypted text on the server, then shows that
 * file's parameters.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.IO;
using System.Net.Mail;
using System.Windows;
using System.Windows.Controls;


namespace BRALEVAN.GeneralWindow
{
	/// <summary>
	/// Interaction logic for License.xaml
	/// </summary>
	public partial class License : Window
	{
		public License()
		{
			this.InitializeComponent();
		}

		private void btnAddNewLicense_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				String file = GlobalVariables.getFileOpenPath("BraleVan Migration File (.elic)|*.elic");

				// A null path from the file dialog helper counts as no file chosen, so nothing is
				// sent to the server.
				if (file == null)
				{
					MessageBox.Show("Missing or invalid file path", "Error");
					return;
				}

				if (!File.Exists(file))
				{
					MessageBox.Show("File does not exist..", "Error");
					return;
				}

				String data = File.ReadAllText(file);

				// Decrypting comes before storing, so text the server cannot decrypt or parse
				// throws into the catch and is never passed to setMaestroLicense.
				AgentArg argn = new AgentArg(MaestroServerRPC.client.decrypt(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, data));

				// The encrypted file content is stored, not the decrypted text.
				MaestroServerRPC.client.setMaestroLicense(data);

				MessageBox.Show("License applied, please restart application", "License Applied");

				// Cleared first so the list shows only the new license's parameters.
				listParams.Items.Clear();
				foreach (AgentArgItem arg in argn.getArgItems())
				{
					listParams.Items.Add(arg.Clone(true));
					arg.xValue.IsReadOnly = true;
				}
			}
			catch (Exception ex)
			{
				// Any exception, including one from decrypting or storing, is shown here and
				// leaves the list as it was before the clear.
				MaestroMessageBox.Show("Error", "Cannot load license information from file", ex.Message, ex.StackTrace, this);
			}

		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// On open, the stored license is fetched and decoded the same way as a newly added
				// file.
				String license_file = MaestroServerRPC.client.getMaestroLicense();

				AgentArg argn = new AgentArg(MaestroServerRPC.client.decrypt(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, license_file));

				listParams.Items.Clear();
				foreach (AgentArgItem arg in argn.getArgItems())
				{
					listParams.Items.Add(arg.Clone(true));
					arg.xValue.IsReadOnly = true;
				}
			}
			catch (Exception ex)
			{
				MaestroMessageBox.Show("Error", "Cannot load license information from server", ex.Message, ex.StackTrace, this);
			}
		}
	}
}
