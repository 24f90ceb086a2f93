/*
 * WPF view that, on Dispose, disposes its DataContext when that object is disposable and then
 * clears it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Model;
using HDLModelWrappers;
using Common.ValidationRules;

namespace HDLAdmin.View
{
  /// <summary>      
  /// Interaction logic for AdminView.xaml
  /// </summary>
  public partial class AdminView : IDisposable
	{
    public AdminView()
		{
      InitializeComponent();
    }

    public void Dispose()
    {
      var disposable = this.DataContext as IDisposable;
      // A DataContext that is not disposable is left in place.
      if (disposable != null)
      {
        disposable.Dispose();
        this.DataContext = null;
      }
    }
	}
}
