/*
 * Collects server, port, user and password, prefilled from saved application settings, and logs in
 * through MaestroServerRPC.initialize. On success, preCheck saves the values to settings and
 * copies them into static fields; the login click then sets okPressed and hides the window.
 * Service errors are shown under a title chosen by exception type, and the busy cursor is restored
 * in every case.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Properties;
using BRALEVAN.UserControls;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;


namespace BRALEVAN.GeneralWindow
{
	/// <summary>
	/// Interaction logic for Login.xaml
	/// </summary>
	public partial class Login : Window
	{
		/// <summary>
		/// Static, so the values stay readable without this window; only preCheck writes the four
		/// connection fields.
		/// </summary>
		public static String MHOST = "";
		public static String MPORT = "";
		public static String MUSER = "";
		public static String MPASSWORD = "";
		/// <summary>
		/// Loaded from settings in the constructor; nothing in this class changes it afterwards.
		/// </summary>
		public static String LAST_WF_SEARCH = "";
		public Boolean okPressed = false;

		public Login()
		{
			InitializeComponent();

			tbServer.Text = BRALEVAN.Properties.Settings.Default.MHOST;
			tbPort.Text = BRALEVAN.Properties.Settings.Default.MPORT;
			tbUser.Text = BRALEVAN.Properties.Settings.Default.MUSER;
			tbPassword.Password = BRALEVAN.Properties.Settings.Default.MPASSWORD;
			LAST_WF_SEARCH = BRALEVAN.Properties.Settings.Default.LAST_WF_SEARCH;
		}

		/// <summary>
		/// Saves nothing when initialize returns false; any exception from initialize propagates to
		/// the caller.
		/// </summary>
		public Boolean preCheck()
		{
			if (MaestroServerRPC.initialize(tbServer.Text, tbPort.Text, tbUser.Text, tbPassword.Password))
			{
				Settings.Default.MHOST = tbServer.Text;
				Settings.Default.MPORT = tbPort.Text;
				Settings.Default.MUSER = tbUser.Text;
				Settings.Default.MPASSWORD  = tbPassword.Password;

				Settings.Default.Save();

				MHOST = tbServer.Text;
				MPORT = tbPort.Text;
				MUSER = tbUser.Text;
				MPASSWORD = tbPassword.Password;

				return true;
			}
			return false;
		}
		private void btnLogin_Click(object sender, RoutedEventArgs e)
		{

			GlobalVariables.CURSOR_BUSY();
			try
			{
				if (preCheck())
				{
					okPressed = true;
					this.Hide();
				}
			}
			catch (System.ServiceModel.FaultException ex)
			{
				MaestroMessageBox.Show("Login Error", ex, this);
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				MaestroMessageBox.Show("Cannot Reach Server", ex, this);
			}
			catch (System.TimeoutException ex)
			{
				MaestroMessageBox.Show("Login Timeout", ex, this);
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				// Kept last because FaultException and EndpointNotFoundException derive from
				// CommunicationException; the compiler rejects a base catch placed before them.
				// Other exception types are not caught here.
				MaestroMessageBox.Show("Connection Error", ex, this);			
			}
			finally
			{
				// Runs on every exit path, including uncaught exceptions, so the cursor never
				// stays busy.
				GlobalVariables.CURSOR_ACTIVE();
			}

		}



	}
}
