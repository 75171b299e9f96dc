/*
 * Dialog behind the DataMask step that shows the step's transit columns with data-mask tag check
 * boxes and lets the user mark columns to mask. It copies the step's function, return type and
 * suffix into text boxes, which the step reads back after OK. Menu actions set the mask check box
 * on all displayed columns, on selected ones, on label-tagged ones or on those matching a chosen
 * tag, or clear every data-mask tag box. OK first saves each column's tag check boxes into the
 * column, then requires at least one tag before setting okPressed and hiding the window.
 */
using System.Windows;

using BRALEVAN.MetaData;
using BRALEVAN.UserControls;
using System.Windows.Controls;

namespace BRALEVAN.Steps.CommonTransform
{
    public partial class DataMaskWindow : Window
    {
        public bool okPressed = false;
        public DataMask step;
        /// <summary>
        /// Column list read by DataMask.showInterface through lbColumns after the dialog returns.
        /// </summary>
        public ColumnContainer container;

        public DataMaskWindow(DataMask stepItem)
        {
            InitializeComponent();
            GlobalVariables.ApplyStepWindowIcon(this);

            step = stepItem;
            container = new ColumnContainer();
            columnGrid.Children.Add(container);
            container.Margin = new Thickness(0, 0, 0, 0);
            container.title.Header = "Mask Columns";

            tbMaskFunction.Text = step.maskFunction;
            tbReturnType.Text = step.returnType;
            tbPostFix.Text = step.postFix;

            // Columns come from the step's transit list, so earlier mask choices reappear. Tag
            // check boxes are enabled on the container before each column loads its saved tags.
            foreach (ColumnMeta ci in step.transitColumns)
            {
                container.add(ci.getSmartColumn());
            }
            container.enableDataMaskTags();

            foreach (SmartColumn s in container.lbColumns)
            {
                s.loadDataMaskTags();
            }

            // One menu entry is created for each data-mask tag other than mask; all entries share
            // the m_Click handler and are told apart by their header.
            foreach (string s in GlobalVariables.DATAMASK_TAGS)
            {
                if (!GlobalVariables.match(s, "mask"))
                {
                    MenuItem item = new MenuItem();
                    item.Header = s;
                    mMaskTaggedColumns.Items.Add(item);
                    item.Click += new RoutedEventHandler(m_Click);
                }
            }
        }

        private void m_Click(object sender, RoutedEventArgs e)
        {
            // Marks for masking every displayed column whose check box matching the clicked tag is
            // checked; columns without a mask check box are skipped.
            MenuItem me = (MenuItem)sender;

            foreach (SmartColumn s in container.lbColumnsDisplay.Items)
            {
                CheckBox cm = s.getMaskCheckBox();
                foreach (UIElement c in s.grpOptions.Children)
                {
                    if (c is CheckBox)
                    {
                        CheckBox c1 = (CheckBox)c;
                        if (GlobalVariables.match(c1.Content.ToString(), me.Header.ToString()) && cm != null)
                        {
                            if (c1.IsChecked == true)
                            {
                                cm.IsChecked = true;
                            }
                        }
                    }
                }
            }
        }

        private bool check()
        {
            bool hasHash = false;

            // Tags are first saved from the check boxes into every column, and only then tested.
            foreach (SmartColumn s in container.lbColumns)
            {
                s.saveDataMaskTags();
            }

            foreach (SmartColumn s in container.lbColumns)
            {
                if (s.hasDataTag())
                {
                    hasHash = true;
                }
            }

            if (!hasHash)
            {
                MessageBox.Show("There are no tags for hash or labels", "Error");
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
            // okPressed stays false, so DataMask keeps its previous settings.
            okPressed = false;
        }

        private void mRefreshInput_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds the list from the step's stored input columns instead of its transit
            // columns, discarding the dialog's current choices.
            container.clear();
            foreach (ColumnMeta ci in step.inputColumns)
            {
                container.lbColumns.Add(ci.getSmartColumn());
            }
            container.enableDataMaskTags();

            foreach (SmartColumn s in container.lbColumns)
            {
                s.loadDataMaskTags();
            }
        }

        private void mMaskAllColumns_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Menu actions walk lbColumnsDisplay, the displayed items, whereas check and the
                // step read lbColumns.
                foreach (SmartColumn s in container.lbColumnsDisplay.Items)
                {
                    // getMaskCheckBox can return null, and such columns are skipped. Exceptions
                    // are swallowed, so if a pass stops partway, columns handled earlier stay
                    // checked.
                    CheckBox cm = s.getMaskCheckBox();
                    if (cm != null)
                    {
                        cm.IsChecked = true;
                    }
                }
            }
            catch
            {

            }
        }

        private void mMaskSelectedColumns_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (SmartColumn s in container.lbColumnsDisplay.SelectedItems)
                {
                    CheckBox cm = s.getMaskCheckBox();
                    if (cm != null)
                    {
                        cm.IsChecked = true;
                    }
                }
            }
            catch
            {

            }
        }

        private void mMaskAllTagged_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (SmartColumn s in container.lbColumnsDisplay.Items)
                {
                    CheckBox cm = s.getMaskCheckBox();
                    // Only columns that have a tag label are marked.
                    if (cm != null && s.hasTagLabel())
                    {
                        cm.IsChecked = true;
                    }
                }
            }
            catch
            {

            }
        }

        private void mClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (SmartColumn s in container.lbColumnsDisplay.Items)
                {
                    foreach (UIElement c in s.grpOptions.Children)
                    {
                        if (c is CheckBox)
                        {
                            CheckBox c1 = (CheckBox)c;
                            // Only check boxes whose content is a data-mask tag are cleared; other
                            // option boxes keep their state.
                            if (GlobalVariables.listContains(GlobalVariables.DATAMASK_TAGS, c1.Content.ToString()))
                            {
                                c1.IsChecked = false;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
