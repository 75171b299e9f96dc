using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.UserControls;

public partial class File_Control : UserControl
{
    private string _originalContent;

    public File_Control(string file_path, string file_data)
    {
        InitializeComponent();
        FilePath = file_path ?? "";
        // Null path or content becomes an empty string, so IsDirty and the header never compare
        // against null.
        _originalContent = file_data ?? "";
        txtFilePath.Text = FilePath;
        txtFileData.Text = _originalContent;
        txtDirty.Visibility = Visibility.Collapsed;
    }

    /// <summary>Path of the file shown in this expander.</summary>
    public string FilePath { get; }

    /// <summary>Current editor contents.</summary>
    public string Content => txtFileData.Text;

    /// <summary>True if the editor contents differ from the last load/save.</summary>
    public bool IsDirty => !string.Equals(Content, _originalContent, StringComparison.Ordinal);

    /// <summary>Takes the current contents as the saved state.</summary>
    public void MarkClean()
    {
        // Takes the current text as the new baseline, so the marker hides until the next edit. It
        // is hidden directly because TextChanged does not fire here.
        _originalContent = Content;
        txtDirty.Visibility = Visibility.Collapsed;
    }

    private void TxtFileData_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        // Undoing edits back to the baseline hides the marker again, because visibility is worked
        // out from the full text every time.
        txtDirty.Visibility = IsDirty ? Visibility.Visible : Visibility.Collapsed;
    }
}
