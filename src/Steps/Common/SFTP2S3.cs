/*
 * Defines a workflow step that copies files from an SFTP source to an S3 key; its settings live in
 * public fields. initStepDetail loads those fields from a step-detail XML node, and
 * updateStepDetail writes them back under the same element names. showInterface edits them through
 * a modal SFTP2S3Window, and checkMiddle rejects the step while required text fields are empty.
 * getSampleData previews the source by running ls and head over the named SSH connection through
 * the Maestro RPC client. The step reports itself as neither an input nor an output step.
 */
using BRALEVAN;
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;


namespace BRALEVAN.Steps.Common
{
    public class SFTP2S3 : StepItem
    {
        /// <summary>
        /// Connection, directory and file settings stay empty until loaded or edited, so a new step
        /// fails checkMiddle until they are filled; sourceFile may hold shell wildcards, which
        /// getSampleData keeps active.
        /// </summary>
        public String sshConnectionName = "";
        public String sourceDir = "";
        public String sourceFile = "";
        public Boolean isWatermark = false;
        public Boolean isAutoClean = true;
        public String s3_connection = "";
        public String s3_key = "bralevan/data/incoming/";
        public Boolean s3_encrypt;
        /// <summary>
        /// Numeric settings are kept as strings because they round-trip through XML text and
        /// combo-box values unchanged.
        /// </summary>
        public String s3_part_size_mb = "8";
        public Boolean is_bzip2 = false;
        public String compressionLevel = "7";
        public String threads = "2";

        public SFTP2S3(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
        {

        }

        public SFTP2S3(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
        {

        }

        /// <summary>
        /// Each element except threads is read with no null check, so a missing element makes the
        /// indexer return null and InnerText throw; threads sits in its own try block so details
        /// saved without it keep the default "2".
        /// </summary>
        public override Boolean initStepDetail(XmlNode stepDetailNode)
        {
            sshConnectionName = stepDetailNode["sshConnectionName"].InnerText;
            sourceDir = stepDetailNode["sourceDir"].InnerText;
            sourceFile = stepDetailNode["sourceFile"].InnerText;
            s3_connection = stepDetailNode["s3_connection"].InnerText;
            s3_key = stepDetailNode["s3_key"].InnerText;
            s3_encrypt = GlobalVariables.isTrue(stepDetailNode["s3_encrypt"].InnerText);
            s3_part_size_mb = stepDetailNode["s3_part_size_mb"].InnerText;
            isWatermark = GlobalVariables.isTrue(stepDetailNode["isWatermark"].InnerText);
            isAutoClean = GlobalVariables.isTrue(stepDetailNode["isAutoClean"].InnerText);
            is_bzip2 = GlobalVariables.isTrue(stepDetailNode["is_bzip2"].InnerText);
            compressionLevel = stepDetailNode["compressionLevel"].InnerText;

            try
            {
                threads = stepDetailNode["threads"].InnerText;
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Appends one child per field, using element names that must match the ones initStepDetail
        /// reads back; booleans are written with Boolean.ToString, so they appear as "True" or
        /// "False".
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            XmlNode curr;

            curr = doc.CreateElement("sshConnectionName");
            curr.InnerText = this.sshConnectionName;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("sourceDir");
            curr.InnerText = this.sourceDir;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("sourceFile");
            curr.InnerText = this.sourceFile;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("s3_connection");
            curr.InnerText = this.s3_connection;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("s3_key");
            curr.InnerText = this.s3_key;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("s3_encrypt");
            curr.InnerText = this.s3_encrypt.ToString();
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("s3_part_size_mb");
            curr.InnerText = this.s3_part_size_mb;
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("isWatermark");
            curr.InnerText = this.isWatermark.ToString();
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("isAutoClean");
            curr.InnerText = this.isAutoClean.ToString();
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("is_bzip2");
            curr.InnerText = this.is_bzip2.ToString();
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("compressionLevel");
            curr.InnerText = this.compressionLevel.ToString();
            stepDetailNode.AppendChild(curr);

            curr = doc.CreateElement("threads");
            curr.InnerText = this.threads.ToString();
            stepDetailNode.AppendChild(curr);
        }

        /// <summary>
        /// ShowDialog blocks until the dialog is dismissed, and its controls are read afterwards,
        /// so the fields change only when okPressed is set; on cancel the step keeps its previous
        /// values.
        /// </summary>
        public override void showInterface(object sender, EventArgs e)
        {
            SFTP2S3Window window = new SFTP2S3Window(this);

            window.Owner = getOwner();
            window.ShowDialog();

            if (!window.okPressed)
            {
                window.Close();
                return;
            }

            // The SSH connection name, directory and file pattern are trimmed; the S3 connection
            // and key are copied as typed.
            this.sshConnectionName = window.tbConnectionName.Text.Trim();
            this.sourceDir = window.tbSourceDir.Text.Trim();
            this.sourceFile = window.tbFileName.Text.Trim();
            this.s3_connection = window.tb_s3_connection.Text;
            this.s3_key = window.tb_s3_key.Text;
            this.s3_part_size_mb = GlobalVariables.getSelectedComboValue(window.cb_s3_part_size_mb);
            this.s3_encrypt = window.check_s3_encrypt.IsChecked.GetValueOrDefault();
            this.isWatermark = window.checkWatermark.IsChecked.GetValueOrDefault();
            this.isAutoClean = window.checkAutoClean.IsChecked.GetValueOrDefault();
            is_bzip2 = window.check_compress.IsChecked.GetValueOrDefault();
            // Compression level is taken from SelectedValue, while part size and threads go
            // through getSelectedComboValue.
            compressionLevel = window.cbCompressionLevel.SelectedValue.ToString();
            threads = GlobalVariables.getSelectedComboValue(window.cbThreads);

            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }

        public override Boolean checkLeft()
        {
            return true;
        }

        /// <summary>
        /// Only these six text fields are required; compression, threads and the flags always have
        /// a value from their defaults.
        /// </summary>
        public override Boolean checkMiddle()
        {
            if (this.sshConnectionName.Length < 1
                || this.sourceDir.Length < 1
                || this.sourceFile.Length < 1
                || this.s3_connection.Length < 1
                || this.s3_key.Length < 1
                || this.s3_part_size_mb.Length < 1)
            {
                error("Missing information required for sftp to s3 operation");
                return false;
            }
            return true;
        }

        public override Boolean checkRight()
        {
            return true;
        }

        public override Boolean isOutputStep()
        {
            return false;
        }

        public override Boolean isInputStep1()
        {
            return false;
        }

        public override Boolean isInputStep2()
        {
            return false;
        }

        public override Boolean isInputStepX()
        {
            return false;
        }

        /// <summary>
        /// The preview takes two round trips: the first lists files matching sourceDir/sourceFile,
        /// and the second reads the first length bytes of the first listed file.
        /// </summary>
        public String getSampleData(int length)
        {
            try
            {
                // The warning is shown before the blocking RPC calls, which run on the UI thread.
                MessageBox.Show("Application may become unresponsive for few minutes.\n\nThis issue generally occurs if your ssh server responds to a client ssh authentication request after certain seconds/minutes of delay.", "Message: SFTP Source File Preview");
                // Both parts are backslash-escaped separately, so wildcards in the file pattern
                // still expand on the server while spaces and other shell characters do not.
                var output = MaestroService.MaestroServerRPC.client.getSSHOutput(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, this.sshConnectionName, "ls -1 " + shellEscapePattern(this.sourceDir) + "/" + shellEscapePattern(this.sourceFile));
                // An empty listing (no match or an ls failure) shows an error and returns an empty
                // preview.
                if (output.Length < 1)
                {
                    MessageBox.Show("Error getting source files list on directory: " + this.sourceDir, "Error");
                    return "";
                }

                // The listed name is wrapped in single quotes, and each embedded quote becomes
                // '\'' so it ends the quoted string, adds an escaped quote and reopens it; for
                // example, it's.csv becomes 'it'\''s.csv'.
                var output1 = MaestroService.MaestroServerRPC.client.getSSHOutput(MaestroService.MaestroServerRPC.TOKEN,  MaestroService.MaestroServerRPC.MUSER, this.sshConnectionName, "head -c " + length + " '" + output[0].Trim().Replace("'", "'\\''") + "'");

                String result = "";

                // Every returned line, including the last, gets a trailing newline.
                foreach (String line in output1)
                {
                    result += line + "\n";
                }
                return result;
            }
            catch (SystemException exc)
            {
                BRALEVAN.GeneralWindow.MaestroMessageBox.Show("Error", "Error getting source files list on directory: " + this.sourceDir, exc.Message, exc.StackTrace);
                return "";
            }
        }

        // Backslash-escapes shell characters while keeping file name wildcards active.
        private static String shellEscapePattern(String value)
        {
            StringBuilder sb = new StringBuilder();
            // A null value yields an empty string. For example, "my file*.csv" becomes "my\
            // file*.csv": the space is escaped, and the letters, dot and asterisk are kept.
            foreach (char c in value ?? "")
            {
                // Only ASCII letters and digits pass unescaped, so a non-ASCII letter such as é is
                // also prefixed with a backslash.
                if (!(char.IsLetterOrDigit(c) && c < 128) && "*?[]!~/._-".IndexOf(c) < 0)
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

}//end namespace
