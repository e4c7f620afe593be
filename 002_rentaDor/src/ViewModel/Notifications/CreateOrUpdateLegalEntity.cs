/*
 * A dialog view model that creates a new legal entity or edits one. It works on its own
 * TempCatalogModel copy, and its action button runs the caller's AfterConfirmAction and then
 * closes the dialog.
 */
using rentaDor.Abstractions.Notifications;
using rentaDor.Helpers;
using rentaDor.Model;

namespace rentaDor.ViewModel.Notifications
{
    public class CreateOrUpdateLegalEntity : BaseNotificationContentViewModel
    {
        private ControlWithPathModel _actionButton;
        private TempCatalogModel _item;

        public ControlWithPathModel ActionButton
        {
            get { return _actionButton; }
            set
            {
                _actionButton = value;
                OnPropertyChanged("ActionButton");
            }
        }

        public TempCatalogModel Item
        {
            get { return _item; }
            set
            {
                _item = value;
                OnPropertyChanged("Item");
            }
        }

        public CreateOrUpdateLegalEntity(TempCatalogModel item)
        {
            InitializeViewModel(item);
        }

        /// <summary>
        /// Base Initialize runs first, and after it the action button and the texts for the chosen
        /// mode are set.
        /// </summary>
        public void InitializeViewModel(TempCatalogModel item)
        {
            Initialize();
            ActionButton = new ControlWithPathModel()
            {
                ControlCommand = new Command(o =>
                {
                    // AfterConfirmAction runs before Close, so the caller handles Item while the
                    // dialog is still open.
                    if (AfterConfirmAction != null) AfterConfirmAction();
                    Close(null);
                })
            };
            // A null item selects create mode with an empty model; otherwise the texts switch to
            // edit mode.
            if (item == null)
            {
                Item = new TempCatalogModel();
                Header = "Создание юридического лица";
                SubHeader = "Введите наименование юридического лица и нажмите \"Создать\"";
                ActionButton.Content = "Создать";
            }
            else
            {
                // Only Name and IsEnabled are copied into a new instance, so edits in the dialog
                // leave the passed item untouched.
                Item = new TempCatalogModel()
                {
                    Name = item.Name,
                    IsEnabled = item.IsEnabled
                };
                Header = "Изменение юридического лица";
                SubHeader = "Введите наименование юридического лица и нажмите \"Изменить\"";
                ActionButton.Content = "Изменить";
            }
        }
    }
}
