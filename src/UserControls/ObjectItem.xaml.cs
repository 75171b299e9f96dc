/*
 * Shows an object name with an icon picked by passing that same name to applyStepIconHybrid as the
 * icon key.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for ObjectItem.xaml
    /// </summary>
    public partial class ObjectItem : UserControl
    {
         public ObjectItem(string objectName)
        {
            InitializeComponent();
            this.tbObjectName.Text = objectName;
            GlobalVariables.applyStepIconHybrid(this.imgObjectImage, this.imgObjectVector, objectName);
        }
    }
}
