using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
  /// <summary>
  /// Logica di interazione per AgentSession.xaml
  /// </summary>
  public partial class AgentSession : UserControl
  {
    public AgentSession(string agent_data)
    {
      InitializeComponent();

      // Expects "id|active". With no '|' the index 1 read throws, and any parts past the second
      // are ignored.
      var _agent_data = agent_data.Split('|');
      tbAgentId.Text = _agent_data[0];
      tbActive.Text = _agent_data[1];
    }
  }
}
