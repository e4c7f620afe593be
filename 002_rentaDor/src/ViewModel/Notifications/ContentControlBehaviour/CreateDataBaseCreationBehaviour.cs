/*
 * Describes the database-creation step of the notification dialog. It loads
 * CreateDataBaseCreatingTemplate from application resources. It declares Cancel, Next and Back
 * buttons, all starting collapsed, unlike the configuration step, where Cancel and Next start
 * visible.
 */
using System.Windows;
using rentaDor.Abstractions;
using rentaDor.Model;
using rentaDor.Properties;
using Res = rentaDor.Properties.Resources;

namespace rentaDor.ViewModel.Notifications.ContentControlBehaviour
{
    public class CreateDataBaseCreationBehaviour : BaseModel, IContentControlBehaviour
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

        public CreateDataBaseCreationBehaviour()
        {
            // The as cast yields null if the resource is not a DataTemplate, and a missing key
            // makes FindResource throw.
            ControlTemplate = Application.Current.FindResource("CreateDataBaseCreatingTemplate") as DataTemplate;

            // Next carries the localized ready-to-work text instead of the create text. The extra
            // "Back" key makes three button roles in this step.
            Buttons = new System.Collections.Generic.Dictionary<string, ControlWithPathModel>()
            {
                {"Cancel",new ControlWithPathModel(){Content = Res.Control_Exit, Visibility = Visibility.Collapsed}},
                {"Next", new ControlWithPathModel(){Content = Res.Control_ReadyToWork, Visibility = Visibility.Collapsed}},
                {"Back", new ControlWithPathModel(){Content = Res.Control_Back, Visibility = Visibility.Collapsed}}
            };
        }
    }
}
