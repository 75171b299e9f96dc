/*
 * Configures a Spark prediction step that scores a topic with one or more saved models. Settings
 * are kept as plain strings, with lists stored as comma-joined text, and they round-trip through
 * initStepDetail and updateStepDetail under matching element names. showInterface needs input
 * metadata on the first arrow and opens the predictor window. On OK it stores the choices, renames
 * the step, and rebuilds the output columns from the chosen id columns plus fixed prediction
 * columns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using System.Linq;

namespace BRALEVAN.Steps.Spark
{
 public class MLFeaturePredictor : StepItem
 {


  public string featureColumns = "";
  public string idColumns = "";
  public string topicPath = "";
  public string modelPaths = "";
  /// <summary>
  /// Default number of file parts. The window shows it in tbFileParts and accepts one or two
  /// characters.
  /// </summary>
  public string fileCount = "4";




  public MLFeaturePredictor(Canvas in_canvas, String step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
  {

  }

  public MLFeaturePredictor(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
  {

  }

  public override bool initStepDetail(XmlNode stepDetailNode)
  {

   try
   {
    // Elements are read in order, and the first missing one throws. That field and all later
    // fields then keep their current values.
    featureColumns = stepDetailNode["featureColumns"].InnerText;
    idColumns = stepDetailNode["idColumns"].InnerText;
    topicPath = stepDetailNode["topicPath"].InnerText;
    modelPaths = stepDetailNode["modelPaths"].InnerText;
    fileCount = stepDetailNode["fileCount"].InnerText;
   }
   catch { }

   return true;

  }


  public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
  {


   try
   {


    stepDetailNode.AppendChild(doc.CreateElement("topicPath")).InnerText = topicPath;
    stepDetailNode.AppendChild(doc.CreateElement("featureColumns")).InnerText = featureColumns;
    stepDetailNode.AppendChild(doc.CreateElement("idColumns")).InnerText = idColumns;
    stepDetailNode.AppendChild(doc.CreateElement("modelPaths")).InnerText = modelPaths;
    stepDetailNode.AppendChild(doc.CreateElement("fileCount")).InnerText = fileCount;

   }
   catch
   {
   }


  }



  public override void showInterface(Object sender, EventArgs e)
  {

   if (getArrowInput1().Count < 1)
   {
    MessageBox.Show("Step requires input meta-data..", "Error");
    return;
   }

   copyArrowToInput();

   MLFeaturePredictorWindow window = new MLFeaturePredictorWindow(this);
   window.Owner = getOwner();
   window.ShowDialog();

   if (window.okPressed)
   {
    featureColumns = GlobalVariables.flatten(window.listFeatureColumns, ",");
    topicPath = window.cbTopicPath.Text;
    modelPaths = GlobalVariables.flatten(window.listModels, ",");
    fileCount = window.tbFileParts.Text;
    idColumns = GlobalVariables.flatten(window.listIdColumns, ",");

    // The topic name is the last path segment, so "ml/topics/sales" gives "sales". A path without
    // '/' is used whole.
    String [] topicPathItems = topicPath.Split('/');
    String topicName = topicPathItems[topicPathItems.Length - 1];

    // The singular wording is used only for exactly one model, e.g. "Predict sales with 1 model"
    // versus "Predict sales with 3 models".
    if (window.listModels.Items.Count == 1)
    {
     setStepName("Predict " + topicName + " with " + window.listModels.Items.Count.ToString() + " model");
    }
    else
    {
     setStepName("Predict " + topicName + " with " + window.listModels.Items.Count.ToString() + " models");
    }

    outputColumns.Clear();

    foreach (String instr in window.listIdColumns.Items)
    {

     // Each id column is copied by cloning its metadata from the first input arrow, so it keeps
     // its input type.
     ColumnMeta foundColumn = GlobalVariables.getColumn(getArrowInput1(), instr);
     outputColumns.Add(foundColumn.clone());
    }

    // Fixed prediction columns are appended after the id columns, in this order.
    outputColumns.Add(new ColumnMeta("features","String"));
    outputColumns.Add(new ColumnMeta("rawPrediction","String"));
    outputColumns.Add(new ColumnMeta("probability","String"));
    outputColumns.Add(new ColumnMeta("topicDistribution","String"));
    outputColumns.Add(new ColumnMeta("prediction","Double"));
    outputColumns.Add(new ColumnMeta("ml_model_name","String"));
    outputColumns.Add(new ColumnMeta("ml_timestamp","Timestamp"));
   }


   window.Close();
  }


  public override void setImage()
  {
   applyStepIcon("MLFeaturePredictor");
  }

  public override bool checkMiddle()
  {

   // Only the feature list is checked here; the window's own check covers the other settings when
   // OK is pressed.
   if (featureColumns.Length == 0) 
   {

    error("Missing ml configurations");
    return false;
   }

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




 }
}
