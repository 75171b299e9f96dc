/*
 * Dialog for the prediction step. It lists the input columns and lets the user mark feature and id
 * columns. It also lets the user pick a topic path from objects under the job's $ML_BASE argument
 * and add model directories found under that topic. The constructor fills every list from the
 * step's saved strings, and the step reads the lists back after OK. Models are tied to the topic:
 * browsing starts at the topic path, and changing the topic empties the model list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;

namespace BRALEVAN.Steps.Spark
{
 public partial class MLFeaturePredictorWindow : Window
 {

  MLFeaturePredictor step;
  public bool okPressed = false;

  public MLFeaturePredictorWindow(MLFeaturePredictor step_in)
  {
   InitializeComponent();

   GlobalVariables.ApplyStepWindowIcon(this);
   step = step_in;
   GlobalVariables.setNumberRule(tbFileParts);

   try
   {
    // All loading sits in one try block. A failure at any point stops loading there and leaves the
    // later lists and fields unfilled.
    foreach (ColumnMeta colItem in step.inputColumns)
    {
     listAllColumns.Items.Add(colItem.columnName.Trim());
    }

    // Splitting an empty saved string yields one empty entry, which add passes over when
    // isNullOrEmpty rejects it.
    foreach (String featureItem in step.featureColumns.Split(','))
    {
     add(listFeatureColumns, featureItem);
    }

    foreach (String idItem in step.idColumns.Split(','))
    {
     add(listIdColumns, idItem);
    }

    foreach (MaestroDataObject mdoItem in getMDO(step.getJobWindow().configArg.getArgValue("$ML_BASE")))
    {
     cbTopicPath.Items.Add(mdoItem.PATH);
    }

    GlobalVariables.selectComboValue(cbTopicPath, step.topicPath);

    foreach (String modelItem in step.modelPaths.Split(','))
    {
     add(listModels, modelItem);
    }

    tbFileParts.Text = step.fileCount;

   }
   catch 
   { 
   }

   // The handler is hooked only after loading, so restoring the saved topic does not run the
   // handler that clears the models.
   cbTopicPath.SelectionChanged += new SelectionChangedEventHandler(cbTopicPath_SelectionChanged);
  }


  private void add(ListBox lb, String value)
  {

   // Paths ending in "/ml.predictions" are never added, whether they come from saved settings or
   // from browsing.
   if (value.EndsWith("/ml.predictions"))return;

   if (!GlobalVariables.isNullOrEmpty(value) && !GlobalVariables.listContains(lb, value))
   {
    lb.Items.Add(value);
   }


  }

  private bool check()
  {

   if (listFeatureColumns.Items.Count == 0)
   {
    MessageBox.Show("Missing feature columns", "Error");
    return false;
   }

   if (listIdColumns.Items.Count == 0)
   {
    MessageBox.Show("Missing id/key columns", "Error");
    return false;
   }

   if (cbTopicPath.Text.Trim().Length == 0)
   {
    MessageBox.Show("Missing topic path", "Error");
    return false;
   }

   if (listModels.Items.Count == 0)
   {
    MessageBox.Show("Missing model(s)", "Error");
    return false;
   }

   // Accepts one or two characters, e.g. "4" or "16"; an empty field or "100" is rejected.
   if (tbFileParts.Text.Length <= 0 || tbFileParts.Text.Length > 2)
   {
    MessageBox.Show("Invalid file parts", "Error");
    return false;
   }


   return true;
  }

  private void btnOK_Click(object sender, RoutedEventArgs e)
  {

   if (check())
   {
    okPressed = true;
    Hide();
   }


  }

  private void btnCancel_Click(object sender, RoutedEventArgs e)
  {
   okPressed = false;
   Hide();
  }

  private void mMarkAsFeature_Click(object sender, RoutedEventArgs e)
  {
   try
   {
    foreach (String item in listAllColumns.SelectedItems)
    {

     // A column qualifies when its type name contains int, long, double, float or real in any
     // case, e.g. "Double" or "BigInt". Other columns are skipped without a message.
     if (step.getDataType(item).ToLower().Contains("int") || step.getDataType(item).ToLower().Contains("long") || step.getDataType(item).ToLower().Contains("double") || step.getDataType(item).ToLower().Contains("float") || step.getDataType(item).ToLower().Contains("real"))
     {
      if (!GlobalVariables.listContains(listFeatureColumns, item))
      {
       listFeatureColumns.Items.Add(item);
      }
     }

    }
   }
   catch
   {
   }
  }

  private void mClearAllMarkers_Click(object sender, RoutedEventArgs e)
  {
   listFeatureColumns.Items.Clear();
   listIdColumns.Items.Clear();
  }


  private List<MaestroDataObject> getMDO(String path)
  {

   List<MaestroDataObject> mdoList = new List<MaestroDataObject>();

   try
   {
    AgentArg mdconfigArg = new AgentArg();
    mdconfigArg.addArg("meta_type", "org.maestro.meta.service.commands.GetMaestroDataObjects");
    mdconfigArg.addArg("connection", step.getJobWindow().getPlatformConnectionId(step));
    mdconfigArg.addArg("path", path);


    // Each string in the command result is wrapped as one MaestroDataObject. On a SystemException
    // the error is shown and the objects gathered so far are returned.
    foreach (String mdoItem in GlobalVariables.runMetaCommand(step.getJobWindow(), mdconfigArg, step.getJobWindow().getPlatformConnectionId(step)).data)
    {
     mdoList.Add(new MaestroDataObject(mdoItem));
    }
   }
   catch (SystemException e1)
   {
    MaestroMessageBox.Show("Error", e1, this);
   }

   return mdoList;



  }

  private void cbTopicPath_SelectionChanged(object sender, SelectionChangedEventArgs e)
  {
   // The models were browsed under the previous topic path, so they are dropped when the topic
   // changes.
   listModels.Items.Clear();
  }

  private void mRemoveSelectedTopicModel_Click(object sender, RoutedEventArgs e)
  {
   // Empties the whole model list, regardless of selection.
   listModels.Items.Clear();
  }

  private void mMarkID_Click(object sender, RoutedEventArgs e)
  {
   try
   {
    foreach (String item in listAllColumns.SelectedItems)
    {

     if (!GlobalVariables.listContains(listIdColumns, item))
     {
      listIdColumns.Items.Add(item);
     }

    }
   }
   catch
   {
   }
  }

  private void btnBrowseModel_Click(object sender, RoutedEventArgs e)
  {


   if (cbTopicPath.Text.Trim().Length == 0)
   {
    MessageBox.Show("Missing topic path", "Error");
    return;

   }

   // Browsing is rooted at the chosen topic path and limited to directory entries.
   GlobalConnection cObject = new GlobalConnection(step.getJobWindow(), step.getJobWindow().getPlatformConnectionId(step), cbTopicPath.Text.Trim(), new string[] { "Directory" });
   cObject.Owner = this;
   cObject.isExpand = false;
   cObject.ShowDialog();

   if (cObject.okPressed)
   {
    add(listModels, cObject.getSelectedItem().PATH);
   }

   cObject.Close();

  }


 }
}
