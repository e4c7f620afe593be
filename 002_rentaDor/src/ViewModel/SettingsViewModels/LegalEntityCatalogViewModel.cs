/*
 * Keeps the legal-entity catalog of a settings section, filled from a fixed sample list, with
 * commands to add, edit, delete and restore entries. Add, edit and delete call ChangeContent and
 * then Show on MainWindowViewModel.CurrentNotificationViewModel to open a dialog, and they change
 * Items only inside the AfterConfirmAction callback given to that dialog. Restore acts at once.
 * All changes stay in memory; nothing here saves them.
 */
using rentaDor.ViewModel.Notifications;
using System.Collections.Generic;
using rentaDor.Model;
using rentaDor.ViewModel;
using rentaDor.Helpers;

namespace rentaDor.ViewModel.SettingsViewModels
{
    public class LegalEntityCatalogViewModel : BaseSettingsDivisionViewModel, ICatalogOperations
    {
        /// <summary>
        /// Bound list of entries; the setter raises a change notification, so assigning a new list
        /// refreshes the view.
        /// </summary>
        private RangeEnabledObservableCollection<TempCatalogModel> _items;
        public RangeEnabledObservableCollection<TempCatalogModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// The selected entry; edit, delete and restore act on it.
        /// </summary>
        private TempCatalogModel _currentItem;
        public TempCatalogModel CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        public LegalEntityCatalogViewModel()
        {
            InitializeViewModel();
        }

        /// <summary>
        /// Sets the section name from resources, creates the four commands and copies the sample
        /// entries into Items.
        /// </summary>
        void InitializeViewModel()
        {
            
            Name = Properties.Resources.MainSettingsData_LegalEntityCatalogHeader;
            CommandAddItem = new Command(o => AddItem());
            CommandEditItem = new Command(o => EditItem());
            CommandDeleteItem = new Command(o => DeleteItem());
            CommandRestoreItem = new Command(o => RestoreItem());

            Items = new RangeEnabledObservableCollection<TempCatalogModel>();
            Items.InsertRange(GetItems());
        }

        /// <summary>
        /// Returns four fixed sample entries, the third of which is disabled.
        /// </summary>
        public IEnumerable<TempCatalogModel> GetItems()
        {
            return new List<TempCatalogModel>()
            {
                new TempCatalogModel()
                {
                    IsEnabled = true,
                    Name = "Юридическое лицо 1"
                },
                new TempCatalogModel()
                {
                    IsEnabled = true,
                    Name = "Юридическое лицо 2"
                },
                new TempCatalogModel()
                {
                    IsEnabled = false,
                    Name = "Юридическое лицо 3"
                },
                new TempCatalogModel()
                {
                    IsEnabled = true,
                    Name = "Юридическое лицо 4"
                },
            };
        }
        
        /// <summary>
        /// Auto-properties without change notification, assigned once in InitializeViewModel.
        /// </summary>
        public System.Windows.Input.ICommand CommandAddItem { get; set; }
        public System.Windows.Input.ICommand CommandEditItem { get; set; }
        public System.Windows.Input.ICommand CommandDeleteItem { get; set; }
        public System.Windows.Input.ICommand CommandRestoreItem { get; set; }
        /// <summary>
        /// The callback reads CurrentItem when the confirmation runs, not when the dialog opens, so
        /// a selection change in between removes the newly selected entry. Removing null or an
        /// entry not in the list leaves Items unchanged.
        /// </summary>
        public void DeleteItem()
        {
            ConfirmNotificationViewModel confirmNotificationViewModel = new ConfirmNotificationViewModel()
            {
                Header = "Удаление юридического лица",
                SubHeader = "Вы уверены, что хотите удалить юридическое лицо.",
                AfterConfirmAction = () => Items.Remove(CurrentItem)
            };
            MainWindowViewModel.CurrentNotificationViewModel.ChangeContent(confirmNotificationViewModel);
            MainWindowViewModel.CurrentNotificationViewModel.Show();
        }

        public void RestoreItem()
        {
            // Re-enables the entry at once without a dialog; with no selection, CurrentItem is
            // null and this line throws NullReferenceException.
            CurrentItem.IsEnabled = true;
        }

        public void AddItem()
        {
            #region complexVariant
            // Passing null gives the dialog no existing entry; its Item is appended to Items when
            // AfterConfirmAction runs.
            CreateOrUpdateLegalEntity createOrUpdateLegalEntity = new CreateOrUpdateLegalEntity(null);
            createOrUpdateLegalEntity.AfterConfirmAction = () => Items.Add(createOrUpdateLegalEntity.Item);
            MainWindowViewModel.CurrentNotificationViewModel.ChangeContent(createOrUpdateLegalEntity);
            MainWindowViewModel.CurrentNotificationViewModel.Show();
            #endregion
        }

        public void EditItem()
        {
            #region complexVariant
            CreateOrUpdateLegalEntity createOrUpdateLegalEntity = new CreateOrUpdateLegalEntity(CurrentItem);
            // The selected entry is captured now, so the confirmed values go to the entry selected
            // when the dialog opened, even if the selection changes later. Only Name and IsEnabled
            // are copied back from the dialog's Item.
            var item = CurrentItem;
            createOrUpdateLegalEntity.AfterConfirmAction = () => { item.Name = createOrUpdateLegalEntity.Item.Name; item.IsEnabled = createOrUpdateLegalEntity.Item.IsEnabled; };
            MainWindowViewModel.CurrentNotificationViewModel.ChangeContent(createOrUpdateLegalEntity);
            MainWindowViewModel.CurrentNotificationViewModel.Show();
            #endregion
        }
    }
}
