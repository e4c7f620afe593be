/*
 * Starts the application: turns on analytics reporting, loads the saved settings from an XML file,
 * records an activation date in them when none can be read back, picks the interface culture from
 * the language setting, and opens the main window with a new view model. The settings object lives
 * in a static property of MainWindowViewModel and is also added to the application resources, so
 * every step that reads it has to come after deserialization. On exit the analytics counter is
 * told about the shutdown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;
using rentaDor.Abstractions;
using rentaDor.Enumerators;
using rentaDor.Model;
using rentaDor.ViewModel;
using Settings;
using Settings.Abstraction;
using Settings.Enumerators;
using Settings.Helpers;
using WpfLocalization;
using Yandex.Metrica;
using DomainData = rentaDor.Model.DomainData;

namespace rentaDor
{
	public partial class App
	{
        private readonly string _settingsFile = Path.Combine(BaseViewModel.Programdatapath(), "config.xml");
        private readonly ISerialization<SettingsClass> loader = new XmlSerilization<SettingsClass>();

        protected override void OnStartup(StartupEventArgs e)
        {
            Counter.ReportCrashesEnabled = true;
            Counter.TrackLocationEnabled = true;
            Counter.Start(12345u);

            MainWindowViewModel.Settings = loader.Deserialize(_settingsFile);

            #region ключ безопасности
            // The key always starts as a demo key; only its activation date is restored from
            // settings.
            MainWindowViewModel.CurretSecurityKey = new SecurityKey(InventoryLicenseType.Demo, 10, "");
            var oldActivationDate = true;

            // F1 holds the activation date as Base64 text; any exception while decoding or parsing
            // it counts as having no stored date.
            try
            {
                MainWindowViewModel.CurretSecurityKey.DateActivation = Convert.ToDateTime(Base64Converter.DecodeFrom64(MainWindowViewModel.Settings.F1));
            }
            catch (Exception)
            {
                oldActivationDate = false;
            }
            // With no readable date, the current time becomes the activation date and is saved
            // back, so later starts read this same date.
            if (!oldActivationDate)
            {
                MainWindowViewModel.CurretSecurityKey.DateActivation = DateTime.Now;

                MainWindowViewModel.Settings.F1 =
                    Base64Converter.EncodingTo64(MainWindowViewModel.CurretSecurityKey.DateActivation.ToString());

                loader.Serialize(MainWindowViewModel.Settings, _settingsFile);
                // After saving, SetAccessControl changes the access rights on the config file and
                // is disposed when the block ends.
                using (var secure = new SetAccessControl())
                {
                    secure.SetFileAccessControl(_settingsFile);
                }
            }
            #endregion
            
            Resources.Add("AplicationSettings", MainWindowViewModel.Settings);

            // Russian is the default, and any Language value other than En keeps it.
            var cultureInfo = CultureInfo.GetCultureInfo("ru-RU");
            switch (MainWindowViewModel.Settings.Language)
            {
                case Language.En:
                    cultureInfo = CultureInfo.GetCultureInfo("en-US");
                    break;
                
                case Language.Ru:
                    cultureInfo = CultureInfo.GetCultureInfo("ru-RU");
                    break;
            }

            // Both cultures are set on the UI thread before LocalizationManager refreshes its
            // values and before the main window is created.
            Dispatcher.Thread.CurrentCulture = cultureInfo;
            Dispatcher.Thread.CurrentUICulture = cultureInfo;

            LocalizationManager.UpdateValues();

            Current.Resources.Add("Domains", new List<DomainData>());

            var mainWindow = new MainWindow { DataContext = new MainWindowViewModel() };
            mainWindow.Show();

            base.OnStartup(e);
        }

        /// <summary>
        /// A password box can't be bound: each box of the database-creation form hands its text to
        /// the SQL account in its Tag.
        /// </summary>
        private void AccountPasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (System.Windows.Controls.PasswordBox)sender;
            ((rentaDor.Data.Model.SqlAuthenticationConnection)box.Tag).Password = box.Password;
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Reports the exit to the counter started in OnStartup.
            Counter.ReportExit();
            base.OnExit(e);
        }
    }
}
