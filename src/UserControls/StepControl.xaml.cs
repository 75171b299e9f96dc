/*
 * A palette tile for one step type that shows a vector icon when the type has a known icon kind,
 * and otherwise a raster image. It also sets the tooltip and header from the type, and starts a
 * drag carrying the tile itself when pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MahApps.Metro.IconPacks;
using BRALEVAN.Steps;

namespace BRALEVAN.UserControls
{
    public partial class StepControl : UserControl
    {
        public string stepType = "SYNC";

        public StepControl(string step_type, string step_information)
        {
            InitializeComponent();

            // The type is stored upper-cased and trimmed, so icon, image and tooltip lookups all
            // use that form.
            stepType = step_type.ToUpper().Trim();
            string iconKind = GlobalVariables.getStepIconKind(stepType);
            // The vector icon is used only when a kind name exists and parses as a
            // PackIconMaterialKind; otherwise the raster image from GlobalVariables is shown.
            if (iconKind != null && TryApplyVectorIcon(iconKind))
            {
                rasterBackdrop.Visibility = Visibility.Collapsed;
            }
            else
            {
                vectorIcon.Visibility = Visibility.Collapsed;
                imgStep.Source = GlobalVariables.getStepImage(stepType).ImageSource; //<--- set image from steps.material.
            }

            if (GlobalVariables.isNullOrEmpty(step_information))
            {
                btnStep.ToolTip = stepType;
            }
            else
            {
                btnStep.ToolTip = stepType + "(" + step_information + ")";
            }

            this.PreviewMouseLeftButtonDown += btnStep_PreviewMouseLeftButtonDown;
            // Capitalises only the first letter, so "FILTER" becomes "Filter".
            tbHeader.Text = stepType.ToLower().Substring(0, 1).ToUpper() + stepType.ToLower().Substring(1);
        }

        private bool TryApplyVectorIcon(string kindName)
        {
            try
            {
                // Enum.Parse throws for a name that is not in PackIconMaterialKind, which makes
                // the method return false.
                vectorIcon.Kind = (PackIconMaterialKind)System.Enum.Parse(typeof(PackIconMaterialKind), kindName);
                vectorIcon.Visibility = Visibility.Visible;
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void btnStep_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The drag data is the control itself, so a drop target receives this StepControl and
            // can read its stepType.
            DragDrop.DoDragDrop(this, this, DragDropEffects.Move | DragDropEffects.Copy);
        }
    }
}
