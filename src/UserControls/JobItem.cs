using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.MetaData;
using BRALEVAN.Steps;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// One workflow: its header (name, type, platform, launch command, batch cycle type,
    /// variables) and its deployed XML. The XML has the shape
    /// job / {jobName, jobType, jobUser, jobTime, jobInformation, jobConfiguration, jobVariables, jobDetail};
    /// jobDetail holds one step element per StepItem (StepItem.updateStep) followed by one
    /// stepArrow element per StepArrow (StepArrow.updateStepArrow).
    /// </summary>
    public class JobItem
    {
        public string jobName = "";
        public string jobType = "";
        public string PLATFORM_UID = "";
        public string launchCommand = "";
        public List<JobVariable> jobVariableList = new List<JobVariable>();

        private string jobUser = "";
        private string jobTime = "";
        private string jobInformation = "";
        private string batchType = "";

        /// <summary>
        /// The workflow as last loaded from or saved to the server. Null until loadConfirm,
        /// loadFromXmlString or create succeeds; nothing is deployed from a null document.
        /// </summary>
        private XmlDocument document = null;

        public JobItem()
        {
        }

        // ---- loading ----

        /// <summary>
        /// Header only: from the local copy when there is one, otherwise type and platform from
        /// t_job_meta. The workflow body is not loaded.
        /// </summary>
        public bool loadLazy(string job_name)
        {
            if (!GlobalVariables.match(jobName, job_name)) document = null;
            jobName = job_name;
            string local = readLocalCopy(job_name);
            if (local != null)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(local);
                    if (readHeader(doc)) return true;
                }
                catch (XmlException) { }
            }
            jobType = getMeta(job_name, "job_type");
            PLATFORM_UID = getMeta(job_name, "job_platform");
            return jobType.Length > 0;
        }

        /// <summary>
        /// Loads the deployed workflow from the server and refreshes the local copy. The local
        /// copy is used only when the server cannot be reached. Failures are shown and give false.
        /// </summary>
        public bool loadConfirm(string job_name)
        {
            jobName = job_name;
            string xml = null;
            Exception failure = null;
            try
            {
                byte[] compressed = MaestroServerRPC.client.getDeployedJobFileContentCompressed(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, job_name);
                try { xml = GlobalVariables.zipUnCompress(compressed); }
                catch (InvalidDataException) { xml = null; }
                if (GlobalVariables.isNullOrEmpty(xml))
                    xml = MaestroServerRPC.client.getDeployedJobFileContent(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, job_name);
            }
            catch (SystemException ex)
            {
                failure = ex;
                xml = readLocalCopy(job_name);
            }

            if (!GlobalVariables.isNullOrEmpty(xml) && loadFromXmlString(xml))
            {
                if (failure == null) writeLocalCopy(job_name, xml);
                return true;
            }
            document = null;
            if (failure != null)
                MaestroMessageBox.Show("Load Workflow", failure, null);
            else
                MaestroMessageBox.Show("Load Workflow", "Workflow " + job_name + " could not be loaded from the server.", "It is missing or is not a workflow document.", null);
            return false;
        }

        public bool loadFromXmlString(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                if (!readHeader(doc)) return false;
                document = doc;
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Places the steps, then the arrows, of the loaded workflow on the editor canvas. Throws
        /// when no workflow is loaded, so an editor never opens on an empty canvas that a save
        /// would deploy over the real workflow.
        /// </summary>
        public void loadJobDetail(Canvas canvas)
        {
            if (document == null)
                throw new InvalidOperationException("Workflow " + jobName + " is not loaded.");
            loadDetail(canvas, false);
        }

        /// <summary>
        /// Same placement for a view that is not an editor: steps do not open their editors and
        /// arrows do not open the mapper.
        /// </summary>
        public void loadJobDetailReadOnly(Canvas canvas)
        {
            if (document == null && !loadConfirm(jobName)) return;
            loadDetail(canvas, true);
        }

        private void loadDetail(Canvas canvas, bool read_only)
        {
            XmlDocument doc = document;
            List<string> failed = new List<string>();

            foreach (XmlNode stepNode in doc.SelectNodes("job/jobDetail/step"))
            {
                string label = childText(stepNode, "stepName") + " (" + childText(stepNode, "stepType") + ", ID " + childText(stepNode, "stepID") + ")";
                int before = canvas.Children.Count;
                try
                {
                    StepItem step = StepProvider.getStep(this, canvas, ref doc, stepNode);
                    if (step == null)
                    {
                        failed.Add(label + ": duplicate ID or step type not available for " + jobType);
                    }
                    else if (read_only)
                    {
                        step.compareOnActivate = delegate { };
                        step.editItem.IsEnabled = false;
                        step.renameItem.IsEnabled = false;
                        step.deleteItem.IsEnabled = false;
                        step.copyItem.IsEnabled = false;
                        step.previewItem.IsEnabled = false;
                        step.chainReactionItem.IsEnabled = false;
                    }
                }
                catch (Exception ex)
                {
                    // A step that failed half-way has already added itself to the canvas.
                    while (canvas.Children.Count > before) canvas.Children.RemoveAt(canvas.Children.Count - 1);
                    failed.Add(label + ": " + ex.Message);
                }
            }

            foreach (XmlNode arrowNode in doc.SelectNodes("job/jobDetail/stepArrow"))
            {
                string label = "arrow " + childText(arrowNode, "stepID") + " (" + childText(arrowNode, "sourceStep") + "->" + childText(arrowNode, "targetStep") + ")";
                if (!stepOnCanvas(canvas, childText(arrowNode, "sourceStep")) || !stepOnCanvas(canvas, childText(arrowNode, "targetStep")))
                {
                    failed.Add(label + ": step not on canvas");
                    continue;
                }
                int before = canvas.Children.Count;
                try
                {
                    StepArrow arrow = new StepArrow(canvas, ref doc, arrowNode);
                    if (read_only) arrow.isLocked = true;
                }
                catch (Exception ex)
                {
                    while (canvas.Children.Count > before) canvas.Children.RemoveAt(canvas.Children.Count - 1);
                    failed.Add(label + ": " + ex.Message);
                }
            }

            if (failed.Count > 0)
            {
                MaestroMessageBox.Show("Load Workflow", failed.Count + " item(s) of " + jobName + " could not be placed on the canvas"
                    + (read_only ? "." : "; saving this workflow drops them."), string.Join("\n", failed), null);
            }
        }

        private static bool stepOnCanvas(Canvas canvas, string step_id)
        {
            int id;
            if (!int.TryParse(step_id.Trim(), out id)) return false;
            foreach (UIElement element in canvas.Children)
            {
                if (element is StepItem && ((StepItem)element).getStepID() == id) return true;
            }
            return false;
        }

        // ---- creating and saving ----

        /// <summary>
        /// Deploys a new workflow with an empty canvas. tags, history, changes and url go to
        /// t_job_meta with the job.
        /// </summary>
        public bool create(string job_name, string user_name, string create_time, string job_type, string information,
            List<JobVariable> variables, string platform_id, CreateJob owner, string tags, string history, string changes, string url)
        {
            jobName = job_name;
            jobUser = user_name;
            jobTime = create_time;
            jobType = job_type;
            jobInformation = information;
            PLATFORM_UID = platform_id ?? "";
            launchCommand = "";
            batchType = "";
            jobVariableList = new List<JobVariable>();
            if (variables != null)
                foreach (JobVariable v in variables) jobVariableList.Add(v.clone());
            document = null;

            XmlDocument doc = buildDocument(null, jobName);
            if (!deploy(jobName, doc, information, tags, history, changes, url, owner, null)) return false;
            document = doc;
            return true;
        }

        public bool saveJobDetail(Canvas canvas, bool verbose, JobEditor editor)
        {
            XmlDocument doc = buildForSave(canvas, jobName, editor);
            if (doc == null) return false;
            if (!deployWithMeta(jobName, jobName, doc, "Job saved", editor, editor)) return false;
            document = doc;
            if (verbose && editor != null) editor.info("Workflow saved");
            return true;
        }

        /// <summary>
        /// Deploys the canvas under another name with this job's metadata. This item keeps its own
        /// name, so the editor still releases the lock of the original job.
        /// </summary>
        public bool saveJobDetailAs(string job_name, Canvas canvas, JobEditor editor)
        {
            XmlDocument doc = buildForSave(canvas, job_name, editor);
            if (doc == null) return false;
            XmlNode jobNode = doc.SelectSingleNode("job");
            setChild(doc, jobNode, "jobUser", MaestroServerRPC.MUSER);
            setChild(doc, jobNode, "jobTime", DateTime.Now.ToString());
            if (!deployWithMeta(job_name, jobName, doc, "Job saved as copy of " + jobName, editor, editor)) return false;
            if (editor != null) editor.info("Workflow saved as " + job_name);
            return true;
        }

        public bool saveJobDetailLocally(Canvas canvas, string file_name, JobEditor editor)
        {
            XmlDocument doc = buildForSave(canvas, jobName, editor);
            if (doc == null) return false;
            try
            {
                doc.Save(file_name);
            }
            catch (Exception ex)
            {
                if (editor != null) editor.error("Save locally failed: " + ex.Message);
                MaestroMessageBox.Show("Save Locally", ex, editor);
                return false;
            }
            if (editor != null) editor.info("Workflow saved locally: " + file_name);
            return true;
        }

        /// <summary>
        /// Deploys the header (launch command, platform, variables) with the canvas as last
        /// loaded or saved; unsaved canvas edits are not included.
        /// </summary>
        public bool saveJobConfiguration()
        {
            string command = launchCommand;
            if (document == null && !loadConfirm(jobName)) return false;
            launchCommand = command;
            return saveHeader("Job configuration saved");
        }

        public bool saveJobConfigurationUpdatePlatformID(string platform_id)
        {
            if (document == null && !loadConfirm(jobName)) return false;
            PLATFORM_UID = platform_id;
            return saveHeader("Platform connection changed to " + platform_id);
        }

        /// <summary>
        /// Needs the loaded document, so that a header save never deploys an empty jobDetail.
        /// </summary>
        private bool saveHeader(string history)
        {
            if (document == null) return false;
            XmlDocument doc = buildDocument(null, jobName);
            if (!deployWithMeta(jobName, jobName, doc, history, null, null)) return false;
            document = doc;
            return true;
        }

        public string getPlatformID()
        {
            return PLATFORM_UID;
        }

        /// <summary>
        /// The batch cycle type stored with the workflow; "" when it has none.
        /// </summary>
        public string getBatchType()
        {
            return batchType;
        }

        /// <summary>
        /// Loads the workflow, stores the new type in it and deploys it, then moves an existing
        /// batch cycle of the job to that type. Refused while another session holds the lock.
        /// </summary>
        public bool changeBatchType(string job_name, string batch_type)
        {
            if (!loadConfirm(job_name)) return false;

            string safe = (job_name ?? "").Replace("'", "''");
            string lockedBy = GlobalVariables.getQueryValueTupleAbc("select coalesce(lock_id,'') from public.t_job_meta where job_name = '" + safe + "'").Trim();
            bool ours = (lockedBy == MaestroServerRPC.LOCK_ID);
            if (lockedBy.Length > 0 && !ours)
            {
                MessageBox.Show(job_name + " is locked for edits\n\nby " + lockedBy, "Change Batch Cycle Type");
                return false;
            }

            batchType = batch_type;
            bool saved = saveHeader("Batch cycle type changed to " + batch_type);
            if (!ours)
            {
                try { MaestroServerRPC.client.unlockJob(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER, job_name, MaestroServerRPC.LOCK_ID); }
                catch { }
            }
            if (!saved) return false;

            try
            {
                GlobalVariables.executAbcQuery("update public.batch_cycle set batch_cycle_type_cd = '" + (batch_type ?? "").Replace("'", "''")
                    + "' where upper(trim(batch_cycle_nm)) = upper(trim('" + safe + "'))");
            }
            catch (SystemException)
            {
                // executAbcQuery has shown the error; the workflow itself carries the new type.
                return false;
            }
            return true;
        }

        // ---- XML ----

        private bool readHeader(XmlDocument doc)
        {
            XmlNode jobNode = doc.SelectSingleNode("job");
            if (jobNode == null) return false;

            if (string.IsNullOrEmpty(jobName)) jobName = childText(jobNode, "jobName");
            jobType = childText(jobNode, "jobType");
            jobUser = childText(jobNode, "jobUser");
            jobTime = childText(jobNode, "jobTime");
            jobInformation = childText(jobNode, "jobInformation");
            PLATFORM_UID = childText(jobNode, "jobConfiguration/platformID");
            launchCommand = childText(jobNode, "jobConfiguration/launchCommand");
            batchType = childText(jobNode, "jobConfiguration/batchType");

            jobVariableList = new List<JobVariable>();
            foreach (XmlNode v in jobNode.SelectNodes("jobVariables/jobVariable"))
            {
                jobVariableList.Add(new JobVariable(childText(v, "variableName").Trim(), childText(v, "variableDefaultValue")));
            }

            if (jobType.Length == 0) jobType = getMeta(jobName, "job_type");
            if (PLATFORM_UID.Length == 0) PLATFORM_UID = getMeta(jobName, "job_platform");
            return true;
        }

        /// <summary>
        /// A copy of the loaded document with the header rewritten from this item and, when a
        /// canvas is given, jobDetail rebuilt from it. Elements this class does not write are kept.
        /// </summary>
        private XmlDocument buildDocument(Canvas canvas, string job_name)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode jobNode = null;
            if (document != null)
            {
                doc.LoadXml(document.OuterXml);
                jobNode = doc.SelectSingleNode("job");
            }
            if (jobNode == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "no"));
                jobNode = doc.AppendChild(doc.CreateElement("job"));
            }

            setChild(doc, jobNode, "jobName", job_name);
            setChild(doc, jobNode, "jobType", jobType);
            setChild(doc, jobNode, "jobUser", jobUser);
            setChild(doc, jobNode, "jobTime", jobTime);
            setChild(doc, jobNode, "jobInformation", jobInformation);

            XmlNode configNode = replaceChild(doc, jobNode, "jobConfiguration");
            configNode.AppendChild(doc.CreateElement("platformID")).InnerText = PLATFORM_UID ?? "";
            configNode.AppendChild(doc.CreateElement("launchCommand")).InnerText = launchCommand ?? "";
            configNode.AppendChild(doc.CreateElement("batchType")).InnerText = batchType ?? "";

            XmlNode variablesNode = replaceChild(doc, jobNode, "jobVariables");
            foreach (JobVariable v in jobVariableList)
            {
                XmlNode variableNode = variablesNode.AppendChild(doc.CreateElement("jobVariable"));
                variableNode.AppendChild(doc.CreateElement("variableName")).InnerText = v.variableName;
                variableNode.AppendChild(doc.CreateElement("variableDefaultValue")).InnerText = v.variableDefaultValue;
            }

            if (canvas == null)
            {
                if (jobNode.SelectSingleNode("jobDetail") == null) jobNode.AppendChild(doc.CreateElement("jobDetail"));
                return doc;
            }

            XmlNode detailNode = replaceChild(doc, jobNode, "jobDetail");
            // Steps first, so that on loading every arrow finds both of its steps.
            foreach (UIElement element in canvas.Children)
            {
                if (element is StepItem)
                {
                    StepItem step = (StepItem)element;
                    XmlNode stepNode = detailNode.AppendChild(doc.CreateElement("step"));
                    try
                    {
                        step.updateStep(ref doc, ref stepNode);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException("Step " + step.getStepName() + " (" + step.getStepID() + ") could not be written: " + ex.Message, ex);
                    }
                }
            }
            foreach (UIElement element in canvas.Children)
            {
                StepArrow arrow = element as StepArrow;
                // Arrows left over from deleted steps are not written.
                if (arrow == null || arrow.sourceItem == null || arrow.targetItem == null
                    || !canvas.Children.Contains(arrow.sourceItem) || !canvas.Children.Contains(arrow.targetItem)) continue;
                XmlNode arrowNode = detailNode.AppendChild(doc.CreateElement("stepArrow"));
                arrow.updateStepArrow(ref doc, ref arrowNode);
            }
            return doc;
        }

        private XmlDocument buildForSave(Canvas canvas, string job_name, JobEditor editor)
        {
            try
            {
                return buildDocument(canvas, job_name);
            }
            catch (Exception ex)
            {
                if (editor != null) editor.error("Save failed: " + ex.Message);
                MaestroMessageBox.Show("Save Error", ex, editor);
                return null;
            }
        }

        private static void setChild(XmlDocument doc, XmlNode parent, string name, string value)
        {
            XmlNode node = parent.SelectSingleNode(name);
            if (node == null) node = parent.AppendChild(doc.CreateElement(name));
            node.InnerText = value ?? "";
        }

        /// <summary>
        /// An empty element in place of the named child, at its position, or appended.
        /// </summary>
        private static XmlNode replaceChild(XmlDocument doc, XmlNode parent, string name)
        {
            XmlNode fresh = doc.CreateElement(name);
            XmlNode old = parent.SelectSingleNode(name);
            if (old != null) parent.ReplaceChild(fresh, old);
            else parent.AppendChild(fresh);
            return fresh;
        }

        private static string childText(XmlNode node, string path)
        {
            XmlNode child = node.SelectSingleNode(path);
            return child == null ? "" : child.InnerText;
        }

        // ---- server and local copy ----

        /// <summary>
        /// Deploys with the description, tags, service notes and URL that t_job_meta holds for
        /// meta_job (the job itself, or the original of a Save As).
        /// </summary>
        private bool deployWithMeta(string job_name, string meta_job, XmlDocument doc, string history, Window owner, JobEditor editor)
        {
            string description = getMeta(meta_job, "job_description");
            if (description.Length == 0) description = jobInformation;
            return deploy(job_name, doc, description, getMeta(meta_job, "job_tags"), history,
                getMeta(meta_job, "service_notes"), getMeta(meta_job, "service_url"), owner, editor);
        }

        /// <summary>
        /// A refused or failed save is shown (and logged in the editor) and gives false; only a
        /// save the server accepted refreshes the local copy.
        /// </summary>
        private bool deploy(string job_name, XmlDocument doc, string description, string tags, string history, string changes, string url, Window owner, JobEditor editor)
        {
            string xml = doc.OuterXml;
            bool ok;
            GlobalVariables.CURSOR_BUSY();
            try
            {
                ok = MaestroServerRPC.client.setDeployedJobFileContent(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    job_name, xml, jobType, description, PLATFORM_UID, MaestroServerRPC.LOCK_ID, tags, history, changes, url);
            }
            catch (SystemException ex)
            {
                GlobalVariables.CURSOR_ACTIVE();
                if (editor != null) editor.error("Save of " + job_name + " failed: " + ex.Message);
                MaestroMessageBox.Show("Save Error", ex, owner);
                return false;
            }
            GlobalVariables.CURSOR_ACTIVE();

            if (!ok)
            {
                string lockedBy = GlobalVariables.getQueryValueTupleAbc("select coalesce(lock_id,'') from public.t_job_meta where job_name = '" + (job_name ?? "").Replace("'", "''") + "'").Trim();
                string reason = (lockedBy.Length > 0 && lockedBy != MaestroServerRPC.LOCK_ID) ? "Locked for edits by " + lockedBy : null;
                if (editor != null) editor.error("The server refused to save " + job_name + (reason == null ? "" : " (" + reason + ")"));
                MaestroMessageBox.Show("Save Error", "The server refused to save workflow " + job_name + ".", reason, owner);
                return false;
            }
            writeLocalCopy(job_name, xml);
            return true;
        }

        private static string getMeta(string job_name, string column)
        {
            return GlobalVariables.getQueryValueTupleAbc("select coalesce(" + column + ",'') from public.t_job_meta where job_name = '" + (job_name ?? "").Replace("'", "''") + "'").Trim();
        }

        private static string localPath(string job_name)
        {
            if (MainWindow.LOCAL_WORKFLOW_DIR == null || string.IsNullOrWhiteSpace(job_name)) return null;
            return MainWindow.LOCAL_WORKFLOW_DIR + "\\" + job_name;
        }

        private static string readLocalCopy(string job_name)
        {
            string path = localPath(job_name);
            try
            {
                if (path != null && File.Exists(path)) return File.ReadAllText(path);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return null;
        }

        private static void writeLocalCopy(string job_name, string xml)
        {
            string path = localPath(job_name);
            try
            {
                if (path != null) File.WriteAllText(path, xml);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
