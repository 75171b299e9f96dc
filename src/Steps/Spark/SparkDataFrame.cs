/*
 * A canvas step for a Spark data frame that keeps its settings as named string arguments,
 * serialized into one encodedArg element of the step XML and rebuilt from it on load. New steps
 * start with default arguments, while loaded steps get theirs through initStepDetail. The edit
 * dialog replaces the arguments, fills input and output columns with the same column list, renames
 * the step, then refreshes mappings. The isTemp flag governs naming, validation, preview and
 * whether the step counts as temporary data.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Spark
{
   public class SparkDataFrame : StepItem
   {
      /// <summary>
      /// Read by every override below and replaced as a whole on load or when the dialog is
      /// confirmed.
      /// </summary>
      public AgentArg arg = new AgentArg();
      public SparkDataFrame(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
      {
         enablePreview(); 
         arg.addArg("connection_id","");
         arg.addArg("objectPath", "");
         arg.addArg("partitions","auto");
         arg.addArg("fileFormat","Parquet");
         arg.addArg("compression","snappy");
         arg.addArg("isTemp","False"); 

         arg.addArg("isExisting","True");
         arg.addArg("isTruncate","True");
         arg.addArg("isAppend","False");
         arg.addArg("isUpsert","False");
      }   
      /// <summary>
      /// No defaults are added here; the arguments come from the stored encodedArg through
      /// initStepDetail.
      /// </summary>
      public SparkDataFrame(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
      {
         enablePreview(); 
      }
      public override bool initStepDetail(XmlNode stepDetailNode)
      {
         try {
            // If the encodedArg element is absent the indexer yields null, the exception is shown
            // and false is returned, leaving arg as it was.
            arg = new AgentArg(stepDetailNode["encodedArg"].InnerText);
         }
         catch (System.Exception e)
         {
            MaestroMessageBox.Show("Error", e, null);
            return false;
         }
         return true;
      }
      public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
      {
         // A new element is appended on each call, so the node passed in should not already hold
         // one.
         var ag = stepDetailNode.AppendChild(doc.CreateElement("encodedArg"));
         ag.InnerText = arg.getArgData();        
      }
      public override void showInterface(System.Object sender, System.EventArgs e)
      {
         string oldName = getStepName();
         var ui = new SparkDataFrameWindow(this);
         ui.Owner = getOwner();
         ui.ShowDialog();
         if (ui.okPressed)
         {
            arg = ui.getAgentArgUI();
            outputColumns.Clear();
            inputColumns.Clear();    
            foreach(SmartColumn x in ui.container.lbColumns)
            {
               outputColumns.Add(x.getColumnMeta());
               inputColumns.Add(x.getColumnMeta());
            }            
            if (GlobalVariables.match(getStepName(),getStepType()))
               setStepName(getSplit(arg.getString("objectPath")));
            else if (GlobalVariables.match(getStepName(),oldName))
               setStepName(getSplit(arg.getString("objectPath")));

            // This branch sets the final name whatever the earlier ones chose: "temp" for
            // transient steps, otherwise the last path segment.
            if (arg.getBool("isTemp"))
               setStepName("temp");
            else
               setStepName(getSplit(arg.getString("objectPath")));
               
            checkMapping();
            var list2 = getSourceArrows();
            // The designer is reopened only when exactly one arrow feeds this step; with none or
            // several nothing is shown.
            if (list2.Count == 1) list2[0].showDesigner(getOwner(),false,true);
         }
         ui.Close();
      }
      /// <summary>
      /// For "warehouse/sales/orders" this returns "orders"; a path with no '/' comes back whole,
      /// and a null path throws inside the try and is returned as null.
      /// </summary>
      private string getSplit(string str)
      {
         try
         {
            var st = str.Split('/');
            return st[st.Length-1];
         } catch {}
         return str;
      }   
      public override void setImage()
      {
         applyStepIcon("dataframe");
      }      
      public override bool checkMiddle()
      {
         // Temp steps are valid without a path; others need a non-empty objectPath and at least
         // one column.
         if (arg.getBool("isTemp")) return true;
         if (arg.getString("objectPath").Length>0 && outputColumns.Count>0)
            return true;
            
         return false;
      }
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
         return arg.getBool("isTemp");
      }
      public override bool isCreateDataStep()
      {
         return false;
      }

      #region Data Preview
      public override void previewData()
      {
         if (arg.getBool("isTemp"))
         {
            MessageBox.Show("Preview not available on transient steps","Info"); return;
         }
         MessageBox.Show("Preview not available yet","Info");
         
      }
      #endregion
   }
}
