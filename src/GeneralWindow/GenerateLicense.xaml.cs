/*
 * Edits a set of named license parameters, saves them to a file after the server encrypts them,
 * and can load such a file back after the server decrypts it. The constructor seeds default rows
 * through AgentArg. Generating rebuilds an AgentArg from the rows' current text and serializes it
 * with getArgData, while loading parses the decrypted text into an AgentArg and refills the rows.
 * Both paths call MaestroServerRPC with the session token and user, so they depend on a working
 * server connection.
 */
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;

namespace BRALEVAN.GeneralWindow
{
    public partial class GenerateLicense : Window
    {
        public GenerateLicense()
        {
            InitializeComponent();
            AgentArg args = new();
            args.addArg("Licensee Name", "Company Name");
            args.addArg("Address", "Company Address");
            args.addArg("Master Server Count", "1");
            args.addArg("Warehouse Count", "1");
            args.addArg("ML Models Count", "10");
            args.addArg("Edge Nodes Count", "0");
            args.addArg("Log Mining Count", "0");
            args.addArg("Effective Date YYYY-MM-DD", "");
            args.addArg("Expiration Date YYYY-MM-DD", "");
            args.addArg("DEFAULT", "BraleVan License V1");
            listParams.Items.Clear();
            foreach (AgentArgItem item in args.getArgItems())
            {
                listParams.Items.Add(item.Clone(false));
                item.xValue.IsReadOnly = false;
            }

        }

        private void btnGenerateNewLicense_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string? path = GlobalVariables.getFileSavePath("BraleVan License File (.elic)|*.elic");
                if (path == null)
                {
                    MessageBox.Show("Missing or invalid file path", "Error");
                    return;
                }

                AgentArg args = new();
                foreach (AgentArgItem item in listParams.Items)
                {
                    // Each row's label becomes the key and its trimmed text the value, so whatever
                    // was edited in the list is what gets saved.
                    args.addArg(item.xParam.Content.ToString(), item.xValue.Text.Trim());
                }
                string data = args.getArgData();
                string s = MaestroServerRPC.client.encrypt(MaestroServerRPC.TOKEN,MaestroServerRPC.MUSER,data);
                // Any existing file at the chosen path is overwritten.
                System.IO.File.WriteAllText(path, s);
                MessageBox.Show("License file generated: " + path);
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", "Export Failed", ex.Message, ex.StackTrace, this);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnAnalyze_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string? path = GlobalVariables.getFileOpenPath("BraleVan Migration File (.elic)|*.elic");
                if (path == null)
                {
                    MessageBox.Show("Missing or invalid file path", "Error");
                    return;
                }
                // A missing file is reported before any server call is made.
                if (!System.IO.File.Exists(path))
                {
                    MessageBox.Show("File does not exist..", "Error");
                    return;
                }
                string s = System.IO.File.ReadAllText(path);
                // If decryption or the parse on the next line fails, the catch shows a generic
                // message, and the rows stay as they were because they are cleared only after
                // parsing succeeds.
                string data = MaestroServerRPC.client.decrypt(MaestroServerRPC.TOKEN,MaestroServerRPC.MUSER,s);

                AgentArg args = new(data);
                listParams.Items.Clear();
                foreach (AgentArgItem item1 in args.getArgItems())
                {
                    listParams.Items.Add(item1.Clone(false));
                    item1.xValue.IsReadOnly = false;
                }
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Cannot import license file", null, this);
            }
        }
    }
}
