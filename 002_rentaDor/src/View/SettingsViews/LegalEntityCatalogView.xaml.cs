/*
 * A settings user control with no logic of its own; constructing it only builds the visual tree
 * declared in its XAML.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using rentaDor.ViewModel;
using Telerik.Windows.Controls;

namespace rentaDor.View.SettingsViews
{
  /// <summary>
  /// Interaction logic for LegalEntityCatalogView.xaml
  /// </summary>
  public partial class LegalEntityCatalogView : UserControl
  {
    public LegalEntityCatalogView()
    {
      InitializeComponent();
    }
  }
}
