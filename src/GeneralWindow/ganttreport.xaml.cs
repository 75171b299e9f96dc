namespace BRALEVAN.GeneralWindow;

/// <summary>
///     Interaction logic for GanttReport.xaml
/// </summary>
public partial class GanttReport
{
    public GanttReport()
    {
        // Sets the grid and canvas fields; they stay null until this runs.
        InitializeComponent();
    }
}
