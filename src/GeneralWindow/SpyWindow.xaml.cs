/*
 * Edits a step's spy settings and shows what the server has cached for that step. The constructor
 * copies the step's values into the controls, and Save copies them back and marks the job unsaved.
 * On load, the job id is looked up by name, then two cache files named from that id and the step
 * id are read through the shell RPC and decompressed.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.MetaData;
using BRALEVAN.MaestroService;

namespace BRALEVAN.GeneralWindow
{
    public partial class SpyWindow : Window
    {
        UserControls.StepItem step;

        public SpyWindow(UserControls.StepItem step_item)
        {
            InitializeComponent();
            step = step_item;
            GlobalVariables.setNumberRule(tbRecordCount);
            tbRecordCount.Text = step.spyRecordLimit;
            // Stored values are strings and are turned into checkbox state with
            // GlobalVariables.isTrue.
            checkCollectCountStatistics.IsChecked = GlobalVariables.isTrue(step.spyCollectCountStatistics);
            checkCollectAllColumnStatistics.IsChecked = GlobalVariables.isTrue(step.spyCollectAllColumnStatistics);
            checkCollectQueryPlan.IsChecked = GlobalVariables.isTrue(step.spyCollectQueryPlan);
        }

        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                step.spyRecordLimit = tbRecordCount.Text;
                // GetValueOrDefault turns an indeterminate checkbox into false, so each flag is
                // saved as the text of a bool, "True" or "False".
                step.spyCollectCountStatistics = checkCollectCountStatistics.IsChecked.GetValueOrDefault().ToString();
                step.spyCollectAllColumnStatistics = checkCollectAllColumnStatistics.IsChecked.GetValueOrDefault().ToString();
                step.spyCollectQueryPlan = checkCollectQueryPlan.IsChecked.GetValueOrDefault().ToString();
                // Tells the owning job window that it has changes to save; any failure here is
                // swallowed and the window still hides.
                step.getJobWindow().isSaved = false;
            }
            catch
            {
            }
            this.Hide();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays the literal text "null" if the lookup throws, and the statistics read below
            // still builds its file name from it.
            var jobID = "null";
            try
            {
                // Single quotes in the job name are doubled so it stays one SQL string literal; a
                // null name becomes empty.
                jobID = GlobalVariables.getQueryValueTupleAbc("select public.get_existing_job_id('" + (step.getJobWindow().jobItem.jobName ?? "").Replace("'", "''") + "')");
                GlobalVariables.CURSOR_BUSY();
                // The decompressed file is parsed into a table, with newlines splitting rows and
                // commas splitting columns. A job id of 7 and a step id of 3 read CACHE_7_3.data.
                TableMatrix tb = new TableMatrix(GlobalVariables.zipUnCompress(MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "cat $MAESTRO_TMP_DIR/CACHE_" + jobID + "_" + step.stepID.ToString() + ".data")), '\n', ',', true);
                dgDataCache.ItemsSource = tb.getDataTable().DefaultView;
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();

            try
            {
                GlobalVariables.CURSOR_BUSY();
                // Reads the .statistics file for the same job and step as raw text; if it fails,
                // the box keeps its previous text.
                tbStatistics.Text = GlobalVariables.zipUnCompress(MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, "cat $MAESTRO_TMP_DIR/CACHE_" + jobID + "_" + step.stepID.ToString() + ".statistics"));
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
            GlobalVariables.CURSOR_ACTIVE();
        }
    }
}
