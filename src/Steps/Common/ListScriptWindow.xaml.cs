/*
 * Opens the list script window from its XAML layout and gives it the shared step window icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common;

/// <summary>
/// Interaction logic for ListScriptWindow.xaml
/// </summary>
public partial class ListScriptWindow : Window
{
    public ListScriptWindow()
    {
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);
    }
}
