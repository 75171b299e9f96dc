/*
 * Implements a table step that records the target database, schema and table, whether the table is
 * created, existing or temporary, load options (CDC, truncate, statistics, vacuum) and
 * distribution and sort modes. These are read from and written to child elements of the step
 * detail XML, and extra settings are handled through AdditionalTableConfigFirebolt when the job
 * type matches "firebolt". showInterface opens MppTableWindow and, on OK, copies its values back,
 * rebuilds the column lists, derives the step name, runs checkMapping and opens the designer of a
 * lone incoming arrow. Preview goes through PreviewJdbc, except for temporary tables.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.GeneralWindow;
using BRALEVAN.UserControls;
using System.CodeDom.Compiler;
using BRALEVAN.MetaData;

namespace BRALEVAN.Steps.CommonTransform
{
    public class MppTable : StepItem
    {
        private AgentArg arg = new AgentArg();
        public bool isCreate = false;
        public bool isTemp = false;
        public bool isCDC = false;
        public bool isVacuum = false;
        public bool isTruncate = false;
        public string database = "";
        public string schema = "";
        public string table = "";
        /// <summary>
        /// isExisting and isStatistics default to true; the distribution and sort modes default to
        /// "DEFAULT", which is also the fallback when their XML elements cannot be read.
        /// </summary>
        public bool isExisting = true;
        public bool isStatistics = true;
        public string distMode = "DEFAULT";
        public string sortMode = "DEFAULT";
        public AdditionalTableConfigFirebolt fireboltConfig = new AdditionalTableConfigFirebolt();

        /// <summary>
        /// Both constructors enable preview; one builds a new step at a canvas position and the
        /// other rebuilds one from its XML node.
        /// </summary>
        public MppTable(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        {
            this.enablePreview();
        }

        public MppTable(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        {
            enablePreview();
        }


        /// <summary>
        /// Errors in the extra config are ignored. A missing required element makes its indexer or
        /// SelectSingleNode return null; the resulting exception is shown and false is returned.
        /// Fields assigned before the failure keep their new values. distMode and sortMode are
        /// optional.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            try
            {
                if (GlobalVariables.match(getJobType(), "firebolt"))
                {
                    fireboltConfig.loadXML(stepDetailNode);
                }
            }
            catch
            { }

            try
            {
                database = stepDetailNode["database"].InnerText;
                schema = stepDetailNode["schema"].InnerText;
                table = stepDetailNode["table"].InnerText;
                // The flags are written by bool.ToString as "True" or "False" in updateStepDetail
                // and parsed back here with GlobalVariables.isTrue.
                isCreate = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isCreate/text()").Value.ToString());
                isExisting = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isExisting/text()").Value.ToString());
                isTemp = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isTemp/text()").Value.ToString());
                isCDC = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isCDC/text()").Value.ToString());
                isTruncate = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isTruncate/text()").Value.ToString());
                isStatistics = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isStatistics/text()").Value.ToString());
                isVacuum = GlobalVariables.isTrue(stepDetailNode.SelectSingleNode("./isVacuum/text()").Value.ToString());
            }
            catch (Exception er)
            {
                GeneralWindow.MaestroMessageBox.Show("Error", er, null);
                return false;
            }

            try
            {
                distMode = stepDetailNode["distMode"].InnerText;
            }
            catch
            {
                distMode = "DEFAULT";
            }

            try
            {
                sortMode = stepDetailNode["sortMode"].InnerText;
            }
            catch
            {
                sortMode = "DEFAULT";
            }

            return true;
        }

        /// <summary>
        /// The element names must match those read in initStepDetail. Children are appended, not
        /// replaced, so the node is expected to be empty on entry.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild(doc.CreateElement("database")).InnerText = this.database;
            stepDetailNode.AppendChild(doc.CreateElement("schema")).InnerText = this.schema;
            stepDetailNode.AppendChild(doc.CreateElement("table")).InnerText = this.table;
            stepDetailNode.AppendChild(doc.CreateElement("isCreate")).InnerText = this.isCreate.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isExisting")).InnerText = this.isExisting.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isTemp")).InnerText = this.isTemp.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isCDC")).InnerText = this.isCDC.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isTruncate")).InnerText = this.isTruncate.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isStatistics")).InnerText = this.isStatistics.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("isVacuum")).InnerText = this.isVacuum.ToString();
            stepDetailNode.AppendChild(doc.CreateElement("distMode")).InnerText = this.distMode;
            stepDetailNode.AppendChild(doc.CreateElement("sortMode")).InnerText = this.sortMode;
            if (GlobalVariables.match(getJobType(), "firebolt"))
            {
                fireboltConfig.saveXML(ref doc, ref stepDetailNode);
            }
        }

        public override void showInterface(object sender, EventArgs e)
        {
            // Captured before the window opens, so the later comparison can tell whether the
            // window renamed the step.
            string oldName = getStepName();
            MppTableWindow tablewindow = new MppTableWindow(this);
            tablewindow.Owner = getOwner();
            tablewindow.ShowDialog();
            if(tablewindow.okPressed==true)
            {
                this.database = tablewindow.tbDatabase.Text;
                this.schema = tablewindow.tbSchema.Text;
                this.table = tablewindow.tbTable.Text;
                this.isCreate = tablewindow.rbCreate.IsChecked.GetValueOrDefault();
                this.isExisting = tablewindow.rbExisting.IsChecked.GetValueOrDefault();
                this.isTemp = tablewindow.rbTemp.IsChecked.GetValueOrDefault();
                this.isCDC = tablewindow.checkCDC.IsChecked.GetValueOrDefault();
                this.isTruncate = tablewindow.checkTruncate.IsChecked.GetValueOrDefault();
                this.isStatistics = tablewindow.checkStatistics.IsChecked.GetValueOrDefault();
                this.isVacuum = tablewindow.checkVacuum.IsChecked.GetValueOrDefault();          
               
                // Both column lists are rebuilt from the window's column list, each column adding
                // the same metadata to input and output.
                this.outputColumns.Clear();
                this.inputColumns.Clear();
                
                this.distMode = GlobalVariables.getSelectedComboValue(tablewindow.cbDistMode);
                this.sortMode = GlobalVariables.getSelectedComboValue(tablewindow.cbSortMode);

                foreach (SmartColumn column in tablewindow.container.lbColumns)
                {
                    this.outputColumns.Add(column.getColumnMeta());
                    this.inputColumns.Add(column.getColumnMeta());
                }
                //change name according to table
                if (GlobalVariables.match(getStepName(), getStepType()))
                {
                    // A still-default name (equal to the step type) becomes "TMP" or the table
                    // name. A name the window left unchanged becomes the table name. Under
                    // "firebolt" the name is getTableType() followed by "tmp" or the table name.
                    if(isTemp)
                    {
                        setStepName("TMP");
                    }
                    else
                    {
                        setStepName(table);
                    }    
                    
                    if (GlobalVariables.match(getJobType(), "firebolt"))
                    {
                        if (isTemp)
                        {
                            setStepName(fireboltConfig.getTableType() + "tmp");
                        }
                        else
                        {
                            setStepName(fireboltConfig.getTableType() + table);
                        }
                    }
                }
                else if (GlobalVariables.match(getStepName(), oldName))
                {
                    setStepName(table);
                    if (GlobalVariables.match(getJobType(), "firebolt"))
                    {
                        setStepName(fireboltConfig.getTableType() + table);
                    }
                }

                // The temporary and create settings are applied after the rules above and override
                // them; isCreate comes last, so it wins if both flags are set. A temporary table
                // also has its schema forced to "$SYSTEM_DEFAULT_SCHEMA".
                if(isTemp)
                {
                    this.schema = "$SYSTEM_DEFAULT_SCHEMA";
                    setStepName("TMP");
                    if (GlobalVariables.match(getJobType(), "firebolt"))
                    {
                        setStepName(fireboltConfig.getTableType() + "tmp");
                    }
                }

                if(isCreate)
                {
                    setStepName(table);
                    if (GlobalVariables.match(getJobType(), "firebolt"))
                    {
                        setStepName(fireboltConfig.getTableType() + table);
                    }
                }

                // checkMapping runs after the columns are rebuilt. The incoming arrow's designer
                // opens only when there is exactly one source arrow.
                checkMapping();
                List<StepArrow> sourceArrows = getSourceArrows();
                if(sourceArrows.Count==1)
                {
                    sourceArrows[0].showDesigner(getOwner(), false, true);
                }

                // The extra config is replaced by a clone of the AdditionalTableConfigFirebolt
                // found in the window's configGrid; if there are several, the last one wins.
                foreach (UIElement ui in tablewindow.configGrid.Children)
                {
                    if (GlobalVariables.match(getJobType(), "firebolt"))
                    {
                        if (ui is AdditionalTableConfigFirebolt)
                        {
                            AdditionalTableConfigFirebolt customConfig = (AdditionalTableConfigFirebolt)ui;
                            this.fireboltConfig = customConfig.clone();
                        }
                    }
                }
            }    
            // The window is closed whether or not OK was pressed.
            tablewindow.Close();
        }

        public override void setImage()
        {
            applyStepIcon("table");
        }

        /// <summary>
        /// A temporary table is always complete. Otherwise a schema, a table and at least one
        /// output column are required; the database may be empty.
        /// </summary>
        public override bool checkMiddle()
        {
            if (this.isTemp)
            {
                return true;
            }
            else if (this.schema.Length > 0 && this.table.Length > 0 && this.outputColumns.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed role flags: the step counts as input or output, as an output, and as a first-kind
        /// input only; it counts as a temporary data step only when isTemp is set.
        /// </summary>
        public override bool isInputOrOutputStep()
        {
            return true;
        }

        public override bool isOutputStep()
        {
            return true;
        }

        public override bool isInputStep1()
        {
            return true;
        }

        public override bool isInputStep2()
        {
            return false;
        }

        public override bool isInputStepX()
        {
            return false;
        }

        public override bool isTempDataStep()
        {
            return this.isTemp;
        }

        public override bool isCreateDataStep()
        {
            return false;
        }

        /// <summary>
        /// Temporary tables and steps without a schema and table only show a message; otherwise a
        /// PreviewJdbc dialog owned by the job window is shown and then closed.
        /// </summary>
        public override void previewData()
        {
            if (isTemp)
            {
                MessageBox.Show("Preview not available on transient steps", "Info");
            }
            else if (this.schema.Length > 0 && this.table.Length > 0)
            {
                PreviewJdbc preview = new PreviewJdbc(this);
                preview.Owner = getJobWindow();
                preview.ShowDialog();
                preview.Close();
            }
            else
            {
                MessageBox.Show("Step is not initialized..", "Error");
            }
        }
    }
}
