using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
  /// <summary>
  /// Logica di interazione per AgentArgItem.xaml
  /// </summary>
  public partial class AgentArgItem : UserControl
  {
    public AgentArgItem(string param, string value)
    {
      this.InitializeComponent();

      (xParam as Label).Content = param.ToString();
      (xValue as TextBox).Text = value;

    }

    public AgentArgItem Clone(bool isReadOnly)
    {
      // The copy takes the currently shown label and text. It starts read-only as the XAML
      // declares, and becomes editable only when isReadOnly is false.
      AgentArgItem output = new AgentArgItem( (xParam as Label).Content.ToString(), (xValue as TextBox).Text.ToString() );
      if(!isReadOnly)
      {
        output.xValue.IsReadOnly = false;
      }
      return output;
    }

  }
}
