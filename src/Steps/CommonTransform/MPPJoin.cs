/*
 * Defines a join step that stores a first source alias, a list of source aliases, join conditions
 * (type, partner, expression) and output columns. It moves them between an XML step-detail node
 * and the MPPJoinWindow dialog. initStepDetail reads the same XML shape that updateStepDetail
 * writes. When the dialog closes with OK, showInterface replaces all three lists and the inherited
 * outputColumns, then calls copyArrowToInput. checkMiddle validates the result by matching the
 * numeric alias in each output column, condition and input column against the step IDs of the
 * incoming arrows, using getAliasID and isAliasReferenced.
 */
using BRALEVAN.GeneralWindow;
using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml;

namespace BRALEVAN.Steps.CommonTransform
{
    public class MPPJoin : StepItem
    {
        /// <summary>
        /// Filled from every entry of the dialog's first-source combo and written as
        /// joinSource/sourceAlias elements.
        /// </summary>
        public List<string> joinSource;
        public List<JoinConditionData> joinCondition;
        public List<JoinOutputColumn> joinOutputColumn;
        /// <summary>
        /// Holds the value selected in the dialog's first-source combo and is saved as the
        /// firstJoinSource element.
        /// </summary>
        public String firstJoinSource = "";
        /// <summary>
        /// The lists have no field initializers, so each constructor and initStepDetail create them
        /// only while they are still null. A list already filled by an earlier call is kept.
        /// </summary>
        public MPPJoin(Canvas in_canvas, string step_type, int xLocation, int yLocation)
            : base(in_canvas, step_type, xLocation, yLocation)
        {
            if (joinSource == null)
            {
                joinSource = new List<string>();
            }
            if (joinCondition == null)
            {
                joinCondition = new List<JoinConditionData>();
            }
            if (joinOutputColumn == null)
            {
                joinOutputColumn = new List<JoinOutputColumn>();
            }
        }
        public MPPJoin(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode)
            : base(in_canvas, ref doc, stepNode)
        {
            if (joinSource == null)
            {
                joinSource = new List<string>();
            }
            if (joinCondition == null)
            {
                joinCondition = new List<JoinConditionData>();
            }
            if (joinOutputColumn == null)
            {
                joinOutputColumn = new List<JoinOutputColumn>();
            }
        }

        /// <summary>
        /// Appends to the existing lists instead of replacing them, so reading the same node twice
        /// duplicates entries. A missing child element, such as a joinCondition without
        /// joinExpression, makes the indexer return null and the InnerText access throw. The catch
        /// then shows the error and returns false, and entries read before the failure stay in the
        /// lists.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            if (joinSource == null)
            {
                joinSource = new List<string>();
            }
            if (joinCondition == null)
            {
                joinCondition = new List<JoinConditionData>();
            }
            if (joinOutputColumn == null)
            {
                joinOutputColumn = new List<JoinOutputColumn>();
            }
            try
            {
                firstJoinSource = stepDetailNode["firstJoinSource"].InnerText;
                XmlNodeList joinSourceNodeList = stepDetailNode.SelectNodes("joinSource");
                foreach (XmlNode node in joinSourceNodeList)
                {
                    joinSource.Add(node["sourceAlias"].InnerText);
                }
                XmlNodeList joinConditionNodeList = stepDetailNode.SelectNodes("joinCondition");
                foreach (XmlNode node in joinConditionNodeList)
                {

                    JoinConditionData joinConditionData = new JoinConditionData(node["joinType"].InnerText, node["joinWith"].InnerText, node["joinExpression"].InnerText);
                    joinCondition.Add(joinConditionData);
                }
                XmlNodeList joinOutputColumnList = stepDetailNode.SelectNodes("joinOutputColumn");
                foreach (XmlNode node in joinOutputColumnList)
                {
                    JoinOutputColumn data = new JoinOutputColumn(node["columnName"].InnerText, node["dataType"].InnerText, node["alias"].InnerText);
                    joinOutputColumn.Add(data);
                }
            }
            catch (Exception ex)
            {
                MaestroMessageBox.Show("Parsing Error",ex, null);
                return false;                
            }

            return true;
        }

        /// <summary>
        /// Writes the same element names that initStepDetail reads, so a saved step reloads with
        /// the same lists. Output column values come from the Text of each JoinOutputColumn's three
        /// text boxes.
        /// </summary>
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            stepDetailNode.AppendChild((XmlNode)doc.CreateElement("firstJoinSource")).InnerText =firstJoinSource ;
            foreach (String tbName in joinSource)
            {
                XmlNode newJoinSourceElement = (XmlNode)doc.CreateElement("joinSource");
                newJoinSourceElement.AppendChild((XmlNode)doc.CreateElement("sourceAlias")).InnerText = tbName;
                stepDetailNode.AppendChild(newJoinSourceElement);
            }
            foreach (JoinConditionData obj in joinCondition)
            {
                XmlNode newJoinColumnElement = (XmlNode)doc.CreateElement("joinCondition");
                newJoinColumnElement.AppendChild((XmlNode)doc.CreateElement("joinType")).InnerText = obj.joinType;
                newJoinColumnElement.AppendChild((XmlNode)doc.CreateElement("joinWith")).InnerText = obj.joinWith;
                newJoinColumnElement.AppendChild((XmlNode)doc.CreateElement("joinExpression")).InnerText = obj.joinExpression;
                stepDetailNode.AppendChild(newJoinColumnElement);
            }

            foreach (JoinOutputColumn data in joinOutputColumn)
            {
                XmlNode outputNode = (XmlNode)doc.CreateElement("joinOutputColumn");
                outputNode.AppendChild((XmlNode)doc.CreateElement("columnName")).InnerText = data.tbColumnName.Text;
                outputNode.AppendChild((XmlNode)doc.CreateElement("dataType")).InnerText = data.tbDataType.Text;
                outputNode.AppendChild((XmlNode)doc.CreateElement("alias")).InnerText = data.tbAlias.Text;
                stepDetailNode.AppendChild(outputNode);
            }

        }
        /// <summary>
        /// Blocks on the modal dialog. On OK, every list is rebuilt from the dialog's controls;
        /// otherwise the step keeps its previous state. The window is closed on both paths.
        /// </summary>
        public override void showInterface(Object sender, EventArgs e)
        {
            MPPJoinWindow window = new MPPJoinWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();
            if (window.okPressed)
            {
                firstJoinSource= window.cbFirstJoinSource.SelectedValue.ToString();
                //Join Source
                joinSource.Clear();
                // joinSource takes every entry of the first-source combo, not only the selected
                // one.
                foreach (string tbName in window.cbFirstJoinSource.Items)
                {
                    joinSource.Add(tbName);
                }
                //Join Condition
                joinCondition.Clear();
                foreach (Object obj in window.lbCondition.Items)
                {
                    // Each condition list item is cast to JoinCondition and stored as the
                    // JoinConditionData returned by its clone method.
                    JoinConditionData data = ((JoinCondition)obj).clone();
                    joinCondition.Add(data);
                }

                //Output
                joinOutputColumn.Clear();
                // The inherited outputColumns is rebuilt together with joinOutputColumn, so
                // getMetaData returns the columns chosen in the dialog.
                outputColumns.Clear();
                foreach (JoinOutputColumn obj in window.lbOutputColumns.Items)
                {
                    joinOutputColumn.Add(obj.clone());
                    outputColumns.Add(obj.getColumnMeta());
                }
                copyArrowToInput();
            }
            window.Close();
        }


        public override void setImage()
        {
            this.applyStepIcon("join");             

        }
        /// <summary>
        /// Counts the output columns, conditions and input columns whose alias ID matches no
        /// incoming arrow. On any failure it reports a summary, one line per non-zero count and a
        /// closing hint, then returns false. For example, with arrows from steps 2 and 3, an output
        /// column named "$4.id" counts as one output error.
        /// </summary>
        public override bool checkMiddle()
        {
            int errorCount = 0;
            int errorCondition = 0;
            int errorInput = 0;
            foreach (JoinOutputColumn joc in joinOutputColumn)
            {
                if (isAliasReferenced(joc) == false)
                {
                    errorCount++;
                }
            }
            foreach (JoinConditionData jcd in joinCondition)
            {
                if (isAliasReferenced(jcd) == false)
                {
                    errorCondition++;
                }
       
            }
            foreach (ColumnMeta cm in inputColumns)
            {
                if (isAliasReferenced(cm) == false)
                {
                    errorInput++;
                }

            }

            if (errorCount == 0 && errorCondition == 0 && errorInput == 0)
            {
                return true;
            }
            else
            {
                error("Join alias input/output mismatch or not found");
                if (errorCount != 0)
                {
                    error("" + errorCount + " join output column(s) contain missing or unavailable alias references");
                }
                if (errorCondition != 0)
                {
                    error("" + errorCondition + " join condition expression(s) contain missing or unavailable alias references");
                }

                if (errorInput != 0)
                {
                    error("" + errorInput + " join input column(s) contain missing or unavailable alias references");
                }
                error("Additionally please check join expression(s) for correct alias references");
                return false;

            }
        }
        /// <summary>
        /// Flags the step as producing output and, of the three input flags, sets only
        /// isInputStepX.
        /// </summary>
        public override bool isOutputStep()
        {
            return true;
        }
        public override bool isInputStep1()
        {
            return false;
        }
        public override bool isInputStep2()
        {
            return false;
        }
        public override bool isInputStepX()
        {
            return true;
        }

        /// <summary>
        /// Returns the outputColumns list instance itself, as filled by showInterface.
        /// </summary>
        public override List<ColumnMeta> getMetaData()
        {
            return outputColumns;
        }
        /// <summary>
        /// Extracts the number after "$". joinWith is parsed whole, so "$3" gives 3, while column
        /// names are cut at the first dot first, so "$3.amount" gives 3. Other types, and text that
        /// does not parse as a number, yield 0, so they count as referenced only if some arrow has
        /// step ID 0.
        /// </summary>
        private Int32 getAliasID(object obj)
        {
            try
            {
                if (obj is JoinConditionData)
                {
                    return Int32.Parse(((JoinConditionData)obj).joinWith.Replace("$", ""));
                }
                if (obj is JoinOutputColumn)
                {
                    return Int32.Parse(((JoinOutputColumn)obj).tbColumnName.Text.Split('.')[0].Replace("$", ""));
                }
                if (obj is ColumnMeta)
                {
                    return Int32.Parse(((ColumnMeta)obj).columnName.Split('.')[0].Replace("$", ""));
                }           
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Returns true when the object's alias ID equals the stepID of any source arrow. With no
        /// arrows, or if the lookup throws, the result is false.
        /// </summary>
        private Boolean isAliasReferenced(object obj)
        {
            try { 
                foreach (StepArrow sa in getSourceArrows()) 
                {
                    if (getAliasID(obj) == sa.stepID)
                    {
                        return true;
                    }
                }            
            }
            catch
            {
            }
            return false;
        }
    }

}
