/*
 * Lets the user pick a workflow, a cron schedule row and a server, then hides itself so the caller
 * can read the choices. The constructor fills the schedule grid and the workflow list. With a
 * workflow name it runs in edit mode, showing only that workflow and preselecting its schedule
 * row. Without one it lists the deployed job names fetched over RPC. Window_Loaded then picks a
 * server, flags workflows already in the caller's schedule list, and the search box filters the
 * list held in lstWorkflowItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for CronCalendarAddWorkflow.xaml
    /// </summary>
    public partial class CronCalendarAddWorkflow : Window
    {
        /// <summary>
        /// Read by the caller after the window hides; true only when Apply passed its checks.
        /// </summary>
        public bool okPressed;
        /// <summary>
        /// Kept for Window_Loaded, which runs after the constructor and uses it to preselect a
        /// server.
        /// </summary>
        private string cronLine = "";
        /// <summary>
        /// Full, unfiltered workflow list; tbSearch_TextChanged always filters from this
        /// collection, never from the list box.
        /// </summary>
        private ObservableCollection<UserControls.WorkflowItem> lstWorkflowItems = new ObservableCollection<UserControls.WorkflowItem>();
        /// <summary>
        /// The caller's list of ScheduledItem entries, used in Window_Loaded to mark workflows that
        /// are already scheduled.
        /// </summary>
        private ListBox currentSchedule;
        private bool isEdit;
        public CronCalendarAddWorkflow(TableMatrix matrix_schedule, ListBox current_schedule, string workflow_in, string cron_line)
        {
            InitializeComponent();
            cronLine = cron_line;
            dgSchedule.ItemsSource = matrix_schedule.getDataTable().DefaultView;
            currentSchedule = current_schedule;
            if (GlobalVariables.isNullOrEmpty(workflow_in))
            {
                isEdit = false;
            }
            else
            {
                isEdit = true;
            }
            List<string> wfs = new List<string>();
            if (isEdit)
            {
                lstWorkflowItems.Add(new UserControls.WorkflowItem(workflow_in));
                listWorkflows.ItemsSource = lstWorkflowItems;
                if (listWorkflows.Items.Count > 0)
                {
                    listWorkflows.SelectedIndex = 0;
                }
                // Selects the first schedule row whose column-0 text occurs anywhere in cron_line,
                // so a substring of a longer cron entry also counts as a hit.
                for (int i = 0; i < dgSchedule.Items.Count; i++)
                {
                    DataRowView o = (DataRowView)dgSchedule.Items.GetItemAt(i);
                    if (cron_line.Contains(o[0].ToString()))
                    {
                        dgSchedule.SelectedIndex = i;
                        dgSchedule.Focus();
                        break;
                    }
                }
            }
            else
            {
                // If the RPC call fails the error is swallowed and the list stays empty, so Apply
                // keeps refusing for lack of a selection.
                try
                {
                    string[] jobs = MaestroService.MaestroServerRPC.client.getDeployedJobFileNames(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER);
                    foreach (string j in jobs)
                    {
                        wfs.Add(j);
                    }
                    // Names are sorted alphabetically before they become list items.
                    foreach (string workflow_name in (from o in wfs
                                                      orderby o
                                                      select o).ToList())
                    {
                        lstWorkflowItems.Add(new UserControls.WorkflowItem(workflow_name));
                    }
                    listWorkflows.ItemsSource = lstWorkflowItems;
                }
                catch
                {
                }
            }
        }
        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (listWorkflows.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a workflow..", "Error");
                return;
            }
            if (dgSchedule.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a schedule..", "Error");
                return;
            }
            if (cbServer.SelectedValue == null)
            {
                MessageBox.Show("Please select a server..", "Error");
                return;
            }
            // Both branches do the same work; Hide rather than Close keeps the window object so
            // the caller can still read okPressed and the selections.
            if (isEdit)
            {
                okPressed = true;
                GlobalVariables.setProperty("RUNTIME_SERVER", cbServer.SelectedValue.ToString());
                Hide();

            }
            else
            {
                okPressed = true;
                GlobalVariables.setProperty("RUNTIME_SERVER", cbServer.SelectedValue.ToString());
                Hide();
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            okPressed = false;
            Hide();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cbServer.Items.Clear();
                foreach (string ms in GlobalVariables.getMaestroServers())
                {
                    cbServer.Items.Add(ms);
                }
                // There is no break, so the last server whose name occurs in cronLine
                // (case-insensitive) wins; if none matches, "master" is used.
                for (int i = 0; i < cbServer.Items.Count; i++)
                {
                    if (cronLine.ToLower().Contains(cbServer.Items.GetItemAt(i).ToString().ToLower()))
                    {
                        cbServer.SelectedIndex = i;
                    }
                }
                if (cbServer.SelectedIndex < 0)
                {
                    GlobalVariables.selectComboValue(cbServer, "master");
                }
            }
            catch { }
            try
            {
                // Compares each workflow with every scheduled item, giving a cost of workflows ×
                // scheduled items; matched items copy the scheduled item's label text.
                foreach (UserControls.WorkflowItem workflowItem in listWorkflows.Items)
                {
                    foreach (ScheduledItem item in currentSchedule.Items)
                    {
                        if (GlobalVariables.match(item.tbWorkflow.Text, workflowItem.tbWorkflow.Text))
                        {
                            workflowItem.setScheduled(true, item.labelInfo.Content.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Error", ex, this);
            }
            try
            {
                string sched_server = GlobalVariables.getProperty("RUNTIME_SERVER");
                // In add mode a server stored by an earlier Apply overrides the choice made above.
                if (!isEdit && !GlobalVariables.isNullOrEmpty(sched_server))
                {
                    GlobalVariables.selectComboValue(cbServer, sched_server);
                }
            }
            catch { }
        }

        private void tbSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string search = tbSearch.Text.ToLower();
                // The query is deferred and rebuilt on each keystroke; an empty search matches
                // every item, because Contains("") is true.
                var filtered = from a in (from WorkflowItem in lstWorkflowItems
                                          select new
                                          {
                                              WorkflowItem,
                                              item_name = WorkflowItem.tbWorkflow.Text
                                          })
                               where a.item_name.ToLower().StartsWith(search.ToLower()) || a.item_name.ToLower().Contains(search.ToLower())
                               select a.WorkflowItem;
                listWorkflows.ItemsSource = filtered;
            }
            catch { }
        }
    }
}
