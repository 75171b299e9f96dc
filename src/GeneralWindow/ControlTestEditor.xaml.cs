/*
 * Hosts a ControlTestEditor user control inside a window, loads the given row into it, and closes
 * when the editor raises Saved. saved becomes true only through that event, so it stays false when
 * the window is closed any other way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    public partial class ControlTestEditorWindow : Window
    {
        private UserControls.ControlTestEditor editor;
        public Boolean saved = false;

        public ControlTestEditorWindow(List<UserControls.OnstageControl> onstageConnectionsList, UserControls.ControlTestRow row)
        {
            InitializeComponent();
            editor = new UserControls.ControlTestEditor(onstageConnectionsList);
            // NaN width and height let the control take its size from gridHost instead of a fixed
            // size.
            editor.Width = Double.NaN;
            editor.Height = Double.NaN;
            editor.HorizontalAlignment = HorizontalAlignment.Stretch;
            editor.VerticalAlignment = VerticalAlignment.Stretch;
            gridHost.Children.Add(editor);
            editor.Saved += Editor_Saved;
            editor.loadData(row);
        }

        private void Editor_Saved()
        {
            saved = true;
            Close();
        }
    }
}
