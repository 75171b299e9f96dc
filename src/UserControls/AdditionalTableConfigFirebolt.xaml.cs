/*
 * Hosts the Firebolt-specific table settings for an MppTableWindow step: table kind (fact,
 * dimension, external), load mode (all, latest, delta), primary index, partition, and lists of
 * aggregating and join index expressions. setWindow must run before selectType, tabClicked or the
 * add and refresh buttons, since all of them reach the owning window through the step field.
 * loadXML and saveXML round-trip the settings through a configNode element, keeping each list as
 * Base64-encoded entries joined by ':'. rbClickTableType greys out and clears the fields that do
 * not apply to the chosen table kind.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MaestroService;
using BRALEVAN.Steps.Common;
using BRALEVAN.Support;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;

namespace BRALEVAN.UserControls
{
    public partial class AdditionalTableConfigFirebolt : UserControl
    {
        /// <summary>
        /// Owning step window, set only by setWindow; clone does not copy it, so a cloned control
        /// needs its own setWindow call before anything that uses it.
        /// </summary>
        Steps.CommonTransform.MppTableWindow step;

        public AdditionalTableConfigFirebolt()
        {
            InitializeComponent();
        }

        public void setWindow(Steps.CommonTransform.MppTableWindow step_in)
        {
            step = step_in;
        }

        /// <summary>
        /// Reads the first configNode under stepDetailNode and fills the controls from it. Any
        /// missing child element throws, which is caught: the message box is shown and false is
        /// returned, and controls set before the failure keep their new values.
        /// </summary>
        public bool loadXML(XmlNode stepDetailNode)
        {
            try
            {
                XmlNode detailNode = stepDetailNode.SelectNodes("./configNode").Item(0);

                rbFact.IsChecked = GlobalVariables.isTrue(detailNode["isFact"].InnerText);
                rbDim.IsChecked = GlobalVariables.isTrue(detailNode["isDim"].InnerText);
                rbExt.IsChecked = GlobalVariables.isTrue(detailNode["isExt"].InnerText);
                rbAll.IsChecked = GlobalVariables.isTrue(detailNode["isAll"].InnerText);
                rbLatest.IsChecked = GlobalVariables.isTrue(detailNode["isLatest"].InnerText);
                rbDelta.IsChecked = GlobalVariables.isTrue(detailNode["isDelta"].InnerText);

                this.tbPrimaryIndex.Text = detailNode["primaryIndex"].InnerText;
                this.tbPartition.Text = detailNode["partition"].InnerText;

                // Splits on ':' to undo the join done in saveXML, then decodes each part. Items
                // are appended without clearing the list first, so loading into a filled control
                // adds to its entries.
                foreach (string s in detailNode["aggregatingIndex"].InnerText.Split(':'))
                {
                    listAggregatingIndex.Items.Add(Crypt.B64_Decode(s));
                }
                foreach (string s in detailNode["joinIndex"].InnerText.Split(':'))
                {
                    listJoinIndex.Items.Add(Crypt.B64_Decode(s));
                }

                return true;
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Firebolt init failed");
            }

            return false;
        }

        /// <summary>
        /// Builds a new configNode holding every setting and appends it to stepDetailNode. Flags
        /// are written from bool.ToString, so a null radio state is saved as False.
        /// </summary>
        public bool saveXML(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            try
            {
                XmlNode configNode = doc.CreateElement("configNode");

                configNode.AppendChild(doc.CreateElement("isFact")).InnerText = rbFact.IsChecked.GetValueOrDefault().ToString();
                configNode.AppendChild(doc.CreateElement("isDim")).InnerText = rbDim.IsChecked.GetValueOrDefault().ToString();
                configNode.AppendChild(doc.CreateElement("isExt")).InnerText = rbExt.IsChecked.GetValueOrDefault().ToString();

                configNode.AppendChild(doc.CreateElement("isAll")).InnerText = rbAll.IsChecked.GetValueOrDefault().ToString();
                configNode.AppendChild(doc.CreateElement("isLatest")).InnerText = rbLatest.IsChecked.GetValueOrDefault().ToString();
                configNode.AppendChild(doc.CreateElement("isDelta")).InnerText = rbDelta.IsChecked.GetValueOrDefault().ToString();

                configNode.AppendChild(doc.CreateElement("primaryIndex")).InnerText = tbPrimaryIndex.Text.Trim();
                configNode.AppendChild(doc.CreateElement("partition")).InnerText = tbPartition.Text.Trim();

                // Encodes each list entry and joins the results with ':', for example two entries
                // become "enc1:enc2". An empty list leaves an empty element.
                string tmp = "";

                foreach (string s in listAggregatingIndex.Items)
                {
                    if (tmp.Length == 0)
                    {
                        tmp = Crypt.B64_Encode(s);
                    }
                    else
                    {
                        tmp += ":" + Crypt.B64_Encode(s);
                    }
                }

                string tmp2 = "";

                foreach (string s in listJoinIndex.Items)
                {
                    if (tmp2.Length == 0)
                    {
                        tmp2 = Crypt.B64_Encode(s);
                    }
                    else
                    {
                        tmp2 += ":" + Crypt.B64_Encode(s);
                    }
                }

                configNode.AppendChild(doc.CreateElement("aggregatingIndex")).InnerText = tmp;
                configNode.AppendChild(doc.CreateElement("joinIndex")).InnerText = tmp2;

                stepDetailNode.AppendChild(configNode);
                return true;
            }
            catch
            {
                MaestroMessageBox.Show("Error", "Firebolt save failed");
            }

            return true;
        }

        /// <summary>
        /// Sets the table kind from a free-text type description, then applies it. Matching is
        /// case-insensitive and ordered, so "Dimension" wins over "fact" when both appear, and text
        /// with none of the three words falls back to fact.
        /// </summary>
        public void selectType(string str)
        {
            if (str.ToLower().Contains("dimension"))
            {
                rbFact.IsChecked = false;
                rbExt.IsChecked = false;
                rbDim.IsChecked = true;
            }
            else if (str.ToLower().Contains("fact"))
            {
                rbFact.IsChecked = true;
                rbExt.IsChecked = false;
                rbDim.IsChecked = false;
            }
            else if (str.ToLower().Contains("external"))
            {
                rbFact.IsChecked = false;
                rbExt.IsChecked = true;
                rbDim.IsChecked = false;
            }
            else
            {
                rbFact.IsChecked = true;
                rbExt.IsChecked = false;
                rbDim.IsChecked = false;
            }

            // Called directly with null arguments to apply the same greying and clearing as a user
            // click on a table-kind radio button.
            rbClickTableType(null, null);

            List<StepArrow> arrows = step.step.getSourceArrows();

            // When the step has exactly one source arrow and that arrow carries metadata, external
            // tables and delta loading are disabled. They are not re-enabled here if the condition
            // later stops holding.
            if (arrows.Count == 1 && arrows[0].getMetaData().Count > 0)
            {
                rbExt.IsEnabled = false;
                rbDelta.IsEnabled = false;
            }
        }

        /// <summary>
        /// Greys out the fields that do not apply to the checked table kind and clears their
        /// contents. Fact keeps primary index, partition and aggregating indexes and empties the
        /// join list; dimension keeps primary index and join indexes; external clears everything.
        /// With no kind checked nothing changes.
        /// </summary>
        void rbClickTableType(object sender, RoutedEventArgs e)
        {
            if (rbFact.IsChecked.GetValueOrDefault() == true)
            {
                tbPrimaryIndex.Background = Brushes.White;
                tbPartition.Background = Brushes.White;
                listAggregatingIndex.Background = Brushes.White;
                listJoinIndex.Background = Brushes.LightGray;
                listJoinIndex.Items.Clear();
            }
            else if (rbDim.IsChecked.GetValueOrDefault() == true)
            {
                tbPrimaryIndex.Background = Brushes.White;
                tbPartition.Background = Brushes.LightGray;
                listAggregatingIndex.Background = Brushes.LightGray;
                listJoinIndex.Background = Brushes.White;
                tbPartition.Text = "";
                listAggregatingIndex.Items.Clear();
            }
            else if (rbExt.IsChecked.GetValueOrDefault() == true)
            {
                tbPrimaryIndex.Background = Brushes.LightGray;
                tbPartition.Background = Brushes.LightGray;
                listAggregatingIndex.Background = Brushes.LightGray;
                listJoinIndex.Background = Brushes.LightGray;
                tbPrimaryIndex.Text = "";
                tbPartition.Text = "";
                listAggregatingIndex.Items.Clear();
                listJoinIndex.Items.Clear();
            }
        }

        /// <summary>
        /// Seeds empty partition and primary-index fields from the window's column list. Columns
        /// marked with checkDist go to the partition and columns marked with checkSort go to the
        /// primary index; a field that already has text is left alone.
        /// </summary>
        public void tabClicked()
        {
            if (tbPartition.Text.Length == 0)
            {
                foreach (SmartColumn smtCol in step.container.lbColumns)
                {
                    if (smtCol.checkDist.IsChecked.GetValueOrDefault() == true)
                    {
                        addPart(smtCol.tbColumnName.Text);
                    }
                }
            }

            if (tbPrimaryIndex.Text.Length == 0)
            {
                foreach (SmartColumn smtCol in step.container.lbColumns)
                {
                    if (smtCol.checkSort.IsChecked.GetValueOrDefault() == true)
                    {
                        addIndex(smtCol.tbColumnName.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the expression builder to add one aggregating index. The guard compares the
        /// nullable state to false, so only an explicitly unchecked fact button shows the message.
        /// </summary>
        void btnAddAggregateIndex_Click(object sender, RoutedEventArgs e)
        {
            if (rbFact.IsChecked == false)
            {
                MessageBox.Show("Aggregate index is supported on fact table only");
                return;
            }

            GenericExpressionBuilder exprBldr = new GenericExpressionBuilder(step, "");
            exprBldr.Owner = step;
            exprBldr.tbExpression.AcceptsReturn = false;
            exprBldr.tbExpression.AcceptsTab = false;
            exprBldr.ShowDialog();

            // Adds only when OK was pressed, the trimmed expression is not empty and listContains
            // does not report it already in the list.
            if (exprBldr.okPressed && exprBldr.tbExpression.Text.Trim().Length > 0 && !GlobalVariables.listContains(listAggregatingIndex, exprBldr.tbExpression.Text.Trim()))
            {
                listAggregatingIndex.Items.Add(exprBldr.tbExpression.Text.Trim());
            }
        }

        /// <summary>
        /// Same flow as the aggregating-index button, gated on the dimension radio button and
        /// writing to the join-index list.
        /// </summary>
        void btnAddJoinIndex_Click(object sender, RoutedEventArgs e)
        {
            if (rbDim.IsChecked == false)
            {
                MessageBox.Show("Join index is supported on dim table only");
                return;
            }

            GenericExpressionBuilder exprBldr = new GenericExpressionBuilder(step, "");
            exprBldr.Owner = step;
            exprBldr.tbExpression.AcceptsReturn = false;
            exprBldr.tbExpression.AcceptsTab = false;
            exprBldr.ShowDialog();

            if (exprBldr.okPressed && exprBldr.tbExpression.Text.Trim().Length > 0 && !GlobalVariables.listContains(listJoinIndex, exprBldr.tbExpression.Text.Trim()))
            {
                listJoinIndex.Items.Add(exprBldr.tbExpression.Text.Trim());
            }
        }

        /// <summary>
        /// Creates a new control with the same radio states, texts and list entries. A null radio
        /// state is copied as false.
        /// </summary>
        public AdditionalTableConfigFirebolt clone()
        {
            AdditionalTableConfigFirebolt cltControl = new AdditionalTableConfigFirebolt();

            cltControl.rbFact.IsChecked = rbFact.IsChecked.GetValueOrDefault();
            cltControl.rbDim.IsChecked = rbDim.IsChecked.GetValueOrDefault();
            cltControl.rbExt.IsChecked = rbExt.IsChecked.GetValueOrDefault();
            cltControl.rbAll.IsChecked = rbAll.IsChecked.GetValueOrDefault();
            cltControl.rbLatest.IsChecked = rbLatest.IsChecked.GetValueOrDefault();
            cltControl.rbDelta.IsChecked = rbDelta.IsChecked.GetValueOrDefault();
            cltControl.tbPrimaryIndex.Text = tbPrimaryIndex.Text;
            cltControl.tbPartition.Text = tbPartition.Text;

            foreach (string s in listAggregatingIndex.Items)
            {
                cltControl.listAggregatingIndex.Items.Add(s);
            }

            foreach (string s in listJoinIndex.Items)
            {
                cltControl.listJoinIndex.Items.Add(s);
            }

            return cltControl;
        }

        /// <summary>
        /// Appends a column to the comma-separated partition text; adding "a" then "b" gives "a,
        /// b".
        /// </summary>
        public void addPart(string str)
        {
            if (tbPartition.Text.Length == 0)
            {
                tbPartition.Text = str;
                return;
            }

            tbPartition.Text += ", " + str;
        }

        /// <summary>
        /// Appends a column to the primary-index text in the same "a, b" form as addPart.
        /// </summary>
        public void addIndex(string str)
        {
            if (tbPrimaryIndex.Text.Length == 0)
            {
                tbPrimaryIndex.Text = str;
                return;
            }

            tbPrimaryIndex.Text += ", " + str;
        }

        /// <summary>
        /// Replaces the aggregating-index list with the indexes the server reports for the table
        /// named in the owning window. The list is cleared first, so a failed call leaves it empty.
        /// </summary>
        void btnRefreshAggregateIndex_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listAggregatingIndex.Items.Clear();

            try
            {
                GlobalVariables.CURSOR_BUSY();
                // Each returned string holds ':'-separated Base64 parts; they are decoded and
                // joined with ", " into one list entry, so "p1:p2" becomes decode(p1) + ", " +
                // decode(p2).
                string[] indexes = MaestroServerRPC.client.getFireboltIndexExpressions(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    step.step.getPlatformID(), step.tbTable.Text.Trim(), "aggregating");

                foreach (string index in indexes)
                {
                    string[] indxs = index.Split(':');
                    string tmp = "";

                    foreach (string s in indxs)
                    {
                        if (tmp.Length == 0)
                        {
                            tmp = Crypt.B64_Decode(s);
                        }
                        else
                        {
                            tmp += ", " + Crypt.B64_Decode(s);
                        }
                    }

                    listAggregatingIndex.Items.Add(tmp);
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException)
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        /// <summary>
        /// Same flow as the aggregating refresh, asking the server for "join" indexes and filling
        /// the join-index list.
        /// </summary>
        void btnRefreshJoinIndex_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listJoinIndex.Items.Clear();

            try
            {
                GlobalVariables.CURSOR_BUSY();
                string[] indexes = MaestroServerRPC.client.getFireboltIndexExpressions(MaestroServerRPC.TOKEN, MaestroServerRPC.MUSER,
                    step.step.getPlatformID(), step.tbTable.Text.Trim(), "join");

                foreach (string index in indexes)
                {
                    string[] indxs = index.Split(':');
                    string tmp = "";

                    foreach (string s in indxs)
                    {
                        if (tmp.Length == 0)
                        {
                            tmp = Crypt.B64_Decode(s);
                        }
                        else
                        {
                            tmp += ", " + Crypt.B64_Decode(s);
                        }
                    }

                    listJoinIndex.Items.Add(tmp);
                }
                GlobalVariables.CURSOR_ACTIVE();
            }
            catch (SystemException)
            {
                GlobalVariables.CURSOR_ACTIVE();
            }
        }

        /// <summary>
        /// Validation before the step is accepted: a fact table must have primary-index text after
        /// trimming. Other kinds always pass.
        /// </summary>
        public bool checkMapping()
        {
            if (rbFact.IsChecked.GetValueOrDefault() && tbPrimaryIndex.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please specify primary index columns");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a short code for the table kind, checked in the order dimension, fact, external.
        /// With no kind checked it returns the word "fact" rather than a bracketed code.
        /// </summary>
        public string getTableType()
        {
            if (rbDim.IsChecked.GetValueOrDefault() == true)
            {
                return "[D]";
            }

            if (rbFact.IsChecked.GetValueOrDefault() == true)
            {
                return "[F]";
            }

            if (rbExt.IsChecked.GetValueOrDefault() == true)
            {
                return "[X]";
            }

            return "fact";
        }
    }
}
