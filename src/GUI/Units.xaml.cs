/*
 * Lets the user choose pressure, force and moment units from shared radio-button groups, with OK
 * to apply and Cancel to restore. Activation with the "SetDefaultData" tag records each group's
 * selected index, Cancel re-checks those indices, and OK applies the choice through the global
 * unit object.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WindAnalysis.GUI 
{
    // Interaction logic for Units.xaml
    public partial class Units : Window, IDisposable
    { int _iPressure;
       int _iForce;
       int _iMoment;
	   
#region Constructor/Destructor

       public Units() 
       { InitializeComponent(); }


       public virtual void Dispose() 
       { if(this != null) 
       { Close();
        GC.SuppressFinalize(this);
       }
       }

#endregion

   
#region User Defined Functions

void SetDefaultData() 
{ 
_iPressure = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.Unit_Pressure); 
_iForce = WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.Unit_Force); 
_iMoment=WindAnalysis.WAnalysis.GlobalData.GetRadioButtonGroupSelectedIndex(WindAnalysis.WAnalysis.GlobalData.Unit_Moment); 
}


/// <summary>
/// Uses the indices saved by SetDefaultData, so it assumes a snapshot was taken first.
/// </summary>
void ResetData()
{ 
  WindAnalysis.WAnalysis.GlobalData.Unit_Pressure[_iPressure].IsChecked=true ;
  WindAnalysis.WAnalysis.GlobalData.Unit_Force[_iForce].IsChecked=true ;
  WindAnalysis.WAnalysis.GlobalData.Unit_Moment[_iMoment].IsChecked=true  ;
}
#endregion

   
#region Methods
/// <summary>
/// Clearing Tag keeps later activations, such as refocusing, from overwriting the snapshot.
/// </summary>
void Window_Activated(object sender, EventArgs e) 
 { if(Convert.ToString(Tag)== "SetDefaultData") {SetDefaultData(); Tag=""; } }


/// <summary>
/// Cancelling the close only hides the window, so the Close calls below also just hide it.
/// </summary>
void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
{  e.Cancel=true ; Visibility=Visibility.Hidden ; }
#endregion
   
#region Events Methods

void Units_BtnOK_Click(object sender, RoutedEventArgs e)
{ WindAnalysis.WAnalysis.GlobalData._Unit.SetUnits() ; Close() ; }


void Units_BtnCancel_Click(object sender, RoutedEventArgs e)
{  ResetData(); Close(); }

#endregion

    }
}
