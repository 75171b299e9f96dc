/*
 * Shows one entry of a remote file browser, either a file or a folder, with a name, a full path
 * and a parent path. An entry is built from a comma-separated line of Base64 fields or from plain
 * values. listFiles on a folder entry fetches its children over RPC from one of two sources,
 * chosen by isMaestro, and returns them as new entries sorted with files first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using MahApps.Metro.IconPacks;
using BRALEVAN.Support;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for SftpFile.xaml
    /// </summary>
    public partial class SftpFile : System.Windows.Controls.UserControl
    {
        public bool isFolder = false;
        public string fullPath = "";
        public string parentPath = "";
        /// <summary>
        /// Chooses which RPC source listFiles reads from, and whether a child's server-given path
        /// is kept; it is passed on to every child.
        /// </summary>
        private bool isMaestro = false;

        /// <summary>
        /// Expects at least three Base64 fields: name, path and folder flag. Because Base64 text
        /// has no commas, splitting on commas is unambiguous. With fewer than three fields the
        /// entry keeps an empty name and the defaults.
        /// </summary>
        public SftpFile(string input_data64, bool is_maestro)
        {
            this.InitializeComponent();

            isMaestro = is_maestro;

            string[] s = input_data64.Split(',');
            if (s.Length >= 3) {
                string name = Crypt.B64_Decode(s[0]);
                string path = Crypt.B64_Decode(s[1]);
                bool folder = GlobalVariables.isTrue(Crypt.B64_Decode(s[2]));

                this.tbName.Text = name;
                this.fullPath = path;
                this.isFolder = folder;

                GlobalVariables.applyStepIconHybrid(this.imgIcon, this.imgIconVector, this.isFolder ? "folder" : "file");
            }
        }

        public SftpFile(string name, string full_path, bool is_folder, bool is_maestro)
        {
            this.InitializeComponent();

            isMaestro = is_maestro;

            this.tbName.Text = name;
            this.fullPath = full_path;
            this.isFolder = is_folder;

            GlobalVariables.applyStepIconHybrid(this.imgIcon, this.imgIconVector, this.isFolder ? "folder" : "file");
        }

        /// <summary>
        /// Returns an empty list for a file entry. A SystemException from the RPC or from decoding
        /// is swallowed and shown only when verbose is set, and any children added before the
        /// failure are kept.
        /// </summary>
        public System.Collections.Generic.List<SftpFile> listFiles(string connection, bool verbose)
        {
            System.Collections.Generic.List<SftpFile> myFiles = new System.Collections.Generic.List<SftpFile>();
            
            if (this.isFolder)
            {
                try
                {
                    string[] data64 = null;

                    if (isMaestro)
                    {
                        data64 = MaestroService.MaestroServerRPC.client.getMaestroFiles(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, this.fullPath);
                    }
                    else
                    {
                        data64 = MaestroService.MaestroServerRPC.client.getSftpFiles(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, connection, this.fullPath);
                    }

                    foreach (string d64 in data64)
                    {
                        SftpFile file = new SftpFile(d64, isMaestro);

                        // For the SFTP source the child's path is rebuilt as this folder's path, a
                        // slash and the child's name, which replaces the decoded path.
                        if (!isMaestro) file.fullPath = this.fullPath + "/" + file.tbName.Text;
                        file.parentPath = this.fullPath;

                        myFiles.Add(file);
                    }
                }
                catch (SystemException se)
                {
                    if (verbose) BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Error", se);
                }
            }

            // The sort key puts "False" or "True" before the name, so files sort before folders,
            // and each group is ordered by name.
            myFiles.Sort((x, y) => (x.isFolder.ToString() + x.tbName.Text).CompareTo(y.isFolder.ToString() + y.tbName.Text));

            return myFiles;
        }
    }
}
