/*
 * Dialog that edits a feature step's actions as a list of interactive rows. Each row offers an
 * action choice, an input column taken from the step's input columns, and an output text.
 */
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;
using BRALEVAN.MetaData;
using BRALEVAN.GeneralWindow;
using System.Windows.Controls.Primitives;

namespace BRALEVAN.Steps.Spark
{
 public partial class MLFeatureEngineerWindow : Window
 {

  MLFeatureEngineer step;

  public ColumnContainer inputContainer, outputContainer;

  public bool okPressed = false;

  public MLFeatureEngineerWindow(MLFeatureEngineer step_in)
  {
   InitializeComponent();

   GlobalVariables.ApplyStepWindowIcon(this);
   step = step_in;

   // Each saved action becomes a new row whose combos are set to the saved action type and input
   // column.
   foreach (PipelineAction pipeItem in step.actions)
   {
    PipelineAction actionItem = new PipelineAction(listActions, step.inputColumns);
    listActions.Items.Add(actionItem);
    actionItem.refreshInput();
    GlobalVariables.selectComboValue(actionItem.cbActionName, pipeItem.i_action_type);
    GlobalVariables.selectComboValue(actionItem.cbInputColumn, pipeItem.i_action_input);
    actionItem.refreshInput();

   }
  }




  private void btnOK_Click(object sender, RoutedEventArgs e)
  {

   if (check())
   {
    okPressed = true;
    // The window is hidden rather than closed, so the caller can still read okPressed and the rows
    // after ShowDialog returns; the caller closes it afterwards.
    Hide();
   }


  }

  private void btnCancel_Click(object sender, RoutedEventArgs e)
  {
   okPressed = false;
   Hide();
  }


  private void mAddAction_Click(object sender, RoutedEventArgs e)
  {

   PipelineAction actionItem = new PipelineAction(listActions, step.inputColumns);
   listActions.Items.Add(actionItem);
   actionItem.refreshInput();
  }

  private void mClearActions_Click(object sender, RoutedEventArgs e)
  {
   listActions.Items.Clear();
  }


  private bool check()
  {
   return true;
  }

  private void mDeleteAction_Click(object sender, RoutedEventArgs e)
  {
   try
   {
    // With nothing selected, SelectedIndex is -1 and RemoveAt throws; the catch then makes the
    // command do nothing.
    listActions.Items.RemoveAt(listActions.SelectedIndex);
   }
   catch { }

  }

 }
}
