/*
 * Code-behind for the ProfileQuery XAML layout; it only initializes the components declared there.
 */
using BRALEVAN.MetaData;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    /// <summary>
    /// Interaction logic for ProfileQuery.xaml
    /// </summary>
    public partial class ProfileQuery : UserControl
    {
        public ProfileQuery()
        {
            InitializeComponent();
        }
    }
}
