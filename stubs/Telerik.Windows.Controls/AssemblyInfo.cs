using System.Windows.Markup;

// XAML files name the Telerik controls through this namespace URI (xmlns:telerik).
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
