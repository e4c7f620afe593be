/*
 * Builds the licence notice for a demo key. Initialize first fills a button table keyed "Buy",
 * "Next" and "Exit". Only when the current security key's type is Demo does it then compute the
 * time left, fill the header, limits list and status, and reveal either Next or Exit depending on
 * Validate(). Each property setter raises change notification, so replacing a value after
 * construction refreshes the bound view. Initialize ends with the base Initialize, so base setup
 * always runs after the local state is in place.
 */
using System;
using System.Windows;
using rentaDor.Abstractions.Notifications;
using System.Diagnostics;
using rentaDor.Enumerators;
using rentaDor.Model;
using rentaDor.Properties;

namespace rentaDor.ViewModel.Notifications
{
    internal class InventoryLicenseViewModel : BaseNotificationContentViewModel
    {
        public override void Initialize()
        {
            // The dictionary keys are the only handles the Demo branch uses to toggle visibility,
            // so a renamed key must match those lookups. Buy starts visible; Next and Exit start
            // collapsed, and at most one of them is revealed later.
            Buttons = new System.Collections.Generic.Dictionary<string, ControlWithPathModel>()
            {
                {"Buy" , new ControlWithPathModel(){Content = rentaDor.Properties.Resources.Control_Buy, Visibility = System.Windows.Visibility.Visible,
                    ControlCommand = new rentaDor.Helpers.Command(o =>
                    {
                        // Opens the purchase page with the shell's default handler; the
                        // notification stays open.
                        Process.Start(new ProcessStartInfo(@"http://allsoft.ru/software/business-managemet-crm-erp/pc-audit/dorderex-inventory/"));
                    })}},
                {"Next" , new ControlWithPathModel(){Content = rentaDor.Properties.Resources.Control_ReadyToWork, Visibility = System.Windows.Visibility.Collapsed, 
                    ControlCommand = new rentaDor.Helpers.Command(o =>
                    {
                        // The shared current notification is closed first, then AfterConfirmAction
                        // runs if one is set; with no action set, the button only closes the
                        // notice.
                        MainWindowViewModel.CurrentNotificationViewModel.Close();
                        AfterConfirmAction?.Invoke();
                    })}},
                {"Exit" , new ControlWithPathModel(){Content = rentaDor.Properties.Resources.Control_Exit, Visibility = System.Windows.Visibility.Collapsed, 
                    ControlCommand = new rentaDor.Helpers.Command(o =>
                    {
                        // Ends the whole application, not just the notification.
                        Application.Current.Shutdown();
                    })}}, 
            };

            // Only a Demo key fills header, limits and status; any other type leaves them null and
            // shows only the Buy button.
            switch (MainWindowViewModel.CurretSecurityKey.Type)
            {
                case InventoryLicenseType.Demo:
                    {
                        // Remaining time = activation date + NumberDays − now. Example: activated
                        // 10 days ago with NumberDays 30 gives about 20 days. Once the end has
                        // passed, the TimeSpan is negative, so days and hours come out negative.
                        var data = MainWindowViewModel.CurretSecurityKey.DateActivation.AddDays(MainWindowViewModel.CurretSecurityKey.NumberDays) - DateTime.Now;
                        // Days and Hours are the whole parts of the span, so 20 days 5 hours 40
                        // minutes shows as 20 and 5 and the minutes are dropped.
                        var days = Convert.ToInt32(data.Days);
                        var hours = data.Hours;
                        

                        Header = rentaDor.Properties.Resources.InventoryLicense_HeaderDemoVersion;
                        SubHeader = rentaDor.Properties.Resources.InventoryLicense_SubHeaderRestrictions;
                        // Two fixed rows: the computer limit and the day limit. The day word is
                        // chosen by Decline from the three supplied forms according to the count.
                        Limitations = new RangeEnabledObservableCollection<ControlWithPathModel>()
                        {
                            new ControlWithPathModel() { Content = $"{rentaDor.Properties.Resources.InventoryLicense_LimitationMaxComputers} {MainWindowViewModel.CurretSecurityKey.NumberComputers}", Foreground = "White", Path = Application.Current.FindResource("LoadedVector") as System.Windows.Media.Geometry},
                            new ControlWithPathModel() { Content = $"{rentaDor.Properties.Resources.InventoryLicense_LimitationActivityDays} {MainWindowViewModel.CurretSecurityKey.NumberDays} {MainWindowViewModel.CurretSecurityKey.NumberDays.Decline(rentaDor.Properties.Resources.DeclineData_Day, rentaDor.Properties.Resources.DeclineData_Days, rentaDor.Properties.Resources.DeclineData_Days2)}", Foreground = "White", Path = Application.Current.FindResource("LoadedVector") as System.Windows.Media.Geometry}
                        };

                        // Text, icon and colour each call Validate() separately. A valid key gives
                        // the remaining days and hours in white with the yes icon; an invalid key
                        // gives the expired text in amber with the cancel icon. The status starts
                        // collapsed and nothing here shows it.
                        LicenseStatus = new ControlWithPathModel()
                        {
                            Content = MainWindowViewModel.CurretSecurityKey.Validate() ? $"{rentaDor.Properties.Resources.InventoryLicense_StatusOk} {days} {days.Decline(rentaDor.Properties.Resources.DeclineData_Day, rentaDor.Properties.Resources.DeclineData_Days, rentaDor.Properties.Resources.DeclineData_Days2)} {hours} {hours.Decline(rentaDor.Properties.Resources.DeclineData_Hour, rentaDor.Properties.Resources.DeclineData_Hours, rentaDor.Properties.Resources.DeclineData_Hours2)}" : rentaDor.Properties.Resources.InventoryLicense_StatusExpired,
                            Path = MainWindowViewModel.CurretSecurityKey.Validate() ? Application.Current.FindResource("YesVector") as System.Windows.Media.Geometry : Application.Current.FindResource("CancelVector") as System.Windows.Media.Geometry,
                            Foreground = MainWindowViewModel.CurretSecurityKey.Validate() ? "White" : "#FFEEBB62",
                            Visibility = Visibility.Collapsed,
                        };

                        // A valid key reveals Next to continue. An expired key reveals Exit
                        // instead, so the user can only buy or quit.
                        if (MainWindowViewModel.CurretSecurityKey.Validate())
                        {
                            Buttons["Next"].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            Buttons["Exit"].Visibility = Visibility.Visible;
                        }
                    }
                    break;
                default:
                    break;
            }

            base.Initialize();
        }

        /// <summary>
        /// All setup happens at construction and reads the static
        /// MainWindowViewModel.CurretSecurityKey at that moment, so the key must be loaded before
        /// this object is created.
        /// </summary>
        public InventoryLicenseViewModel()
        {
            Initialize();
        }

        public string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                OnPropertyChanged("Header");
            }
        }


        public string SubHeader
        {
            get { return _subHeader; }
            set
            {
                _subHeader = value;
                OnPropertyChanged("SubHeader");
            }
        }


        /// <summary>
        /// The private setter means only Initialize replaces the table; button visibility is
        /// changed on the entries in place.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ControlWithPathModel> Buttons
        {
            get { return _buttons; }
            private set
            {
                _buttons = value;
                OnPropertyChanged("Buttons");
            }
        }


        public RangeEnabledObservableCollection<ControlWithPathModel> Limitations
        {
            get
            {
                return _limitations;
            }
            set
            {
                _limitations = value;
                OnPropertyChanged("Limitations");
            }

        }

        public ControlWithPathModel LicenseStatus
        {
            get { return _licenseStatus; }
            set
            {
                _licenseStatus = value;
                OnPropertyChanged("LicenseStatus");
            }
        }


        private string _header;
        private string _subHeader;
        private System.Collections.Generic.Dictionary<string, ControlWithPathModel> _buttons;
        private RangeEnabledObservableCollection<ControlWithPathModel> _limitations;
        private ControlWithPathModel _licenseStatus;

    }
}
