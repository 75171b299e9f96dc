/*
 * Shows one function entry decoded from a comma-separated row of seven Base64 fields: name,
 * template, signature, output, two descriptions and a URL. The name fills the label, and the
 * signature plus the first description form the tooltip. The info button opens FunctionHelpWindow
 * with this control. clone rebuilds an identical control from the stored raw row.
 */
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.GeneralWindow;
using BRALEVAN.Support;

namespace BRALEVAN.UserControls;

/// <summary>
/// Interaction logic for FunctionData.xaml
/// </summary>
public partial class FunctionData : UserControl
{
    /// <summary>
    /// Defaults stay "NULL" for any field the row does not supply. Decoding stops at the first
    /// missing index, so earlier fields keep their decoded values.
    /// </summary>
    public string fName="NULL";
    public string fTemplate="NULL";
    public string fSignature="NULL";
    public string fOutput="NULL";
    public string fDescription1="NULL";
    public string fDescription2="NULL";
    public string fUrl="NULL";

    Thickness thickness0=new Thickness(0);
    Thickness thickness1=new Thickness(1);

    /// <summary>
    /// The undecoded row is kept so clone can rebuild the control from scratch.
    /// </summary>
    private string fRow64="";
    public FunctionData(string row64)
    {
        InitializeComponent();
        fRow64=row64;
        try{
        var data=row64.Split(',');
        fName=Crypt.B64_Decode(data[0]);
        fTemplate=Crypt.B64_Decode(data[1]);
        fSignature=Crypt.B64_Decode(data[2]);
        fOutput=Crypt.B64_Decode(data[3]);
        fDescription1=Crypt.B64_Decode(data[4]);
        fDescription2=Crypt.B64_Decode(data[5]);
        fUrl=Crypt.B64_Decode(data[6]);
        }catch{}
       fNameLabel.Text=fName;
       // The tooltip is set only when a signature was decoded.
       if(!GlobalVariables.isNullOrEmpty(fSignature))
       {
            ToolTip=fSignature+"\n"+fDescription1;
       }
    }
        private void infoBtn_Click(object sender, RoutedEventArgs e)
    {
        new FunctionHelpWindow(this).Show();
    }

    /// <summary>
    /// Returns a fresh control rather than this one, since a WPF element can have only one parent.
    /// </summary>
    public FunctionData clone()
    {
        return new FunctionData(fRow64);
    }

    private void functionData_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
    {
       fNameLabel.BorderThickness=thickness1;
    }

    private void functionData_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
    {
       fNameLabel.BorderThickness=thickness0;
    }
}
