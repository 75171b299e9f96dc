/*
 * Opens the job thread window from its XAML layout and gives it the icon shared by step windows.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Steps.Common;
/// <summary>
/// Interaction logic for JobThreadWindow.xaml
/// </summary>
public partial class JobThreadWindow : Window
{    
    public JobThreadWindow()
    {        
        InitializeComponent();
        GlobalVariables.ApplyStepWindowIcon(this);        
    }
}
