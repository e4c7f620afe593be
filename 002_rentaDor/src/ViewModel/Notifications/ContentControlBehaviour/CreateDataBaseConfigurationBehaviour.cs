/*
 * Describes the database-configuration step of a notification dialog. It loads the
 * CreateDataBaseConfigurationTemplate data template from application resources. It also declares
 * the dialog's buttons keyed by role: Cancel with the localized exit text and Next with the create
 * text, both visible.
 */
using System.Windows;
using Telerik.Windows.Controls;
using rentaDor.Abstractions;
using rentaDor.Model;
using rentaDor.Properties;
using Res = rentaDor.Properties.Resources;

namespace rentaDor.ViewModel.Notifications.ContentControlBehaviour
{
    class CreateDataBaseConfigurationBehaviour : BaseModel, IContentControlBehaviour
    {
        private DataTemplate _controlTemplate;
        private System.Collections.Generic.Dictionary<string, ControlWithPathModel> _buttons;
        public DataTemplate ControlTemplate
        {
            get { return _controlTemplate; }

            private set
            {
                _controlTemplate = value;
                OnPropertyChanged("ControlTemplate");
            }
        }

        public System.Collections.Generic.Dictionary<string, ControlWithPathModel> Buttons
        {
            get { return _buttons; }

            private set
            {
                _buttons = value;
                OnPropertyChanged("Buttons");
            }
        }

        public CreateDataBaseConfigurationBehaviour()
        {
            // FindResource throws if the key is missing. The as cast leaves ControlTemplate null
            // when the resource is not a DataTemplate.
            ControlTemplate = Application.Current.FindResource("CreateDataBaseConfigurationTemplate") as DataTemplate;

            // The keys name button roles. The creation step uses the same "Cancel" and "Next" keys
            // plus "Back". The private setters leave filling them to this constructor.
            Buttons = new System.Collections.Generic.Dictionary<string, ControlWithPathModel>()
            {
                {"Cancel",new ControlWithPathModel(){Content = Res.Control_Exit, Visibility = Visibility.Visible}},
                {"Next", new ControlWithPathModel(){Content = Res.Control_Create, Visibility = Visibility.Visible}}
            };
        }

    }
}
