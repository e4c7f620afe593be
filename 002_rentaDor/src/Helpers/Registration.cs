/*
 * Signs in (isLogin) or registers with the user's name, e-mail, phone and password through the
 * portal's sign-in service, and stores the account it gives in the settings (config.xml): a stored
 * account is a sign-in. The service refuses by throwing.
 */
using System;
using rentaDor.Abstractions;
using rentaDor.Model;
using rentaDor.ViewModel;
using Settings;
using Settings.Helpers;
using SignInService;

namespace rentaDor.Helpers
{
    public class Registration : IRegistrationWork<RegistrationData>
    {
        private readonly bool _isLogin;

        public Registration(bool isLogin)
        {
            _isLogin = isLogin;
        }

        public void AuthorisationWork(RegistrationData data)
        {
            var service = new PortalAccounts();
            MainWindowViewModel.Settings.Account = _isLogin
                ? service.SignIn(string.IsNullOrEmpty(data.UserName) ? data.Email : data.UserName, data.Password)
                : service.Register(data.UserName, data.Email, data.Phone, data.Password);
            new XmlSerilization<SettingsClass>().Serialize(MainWindowViewModel.Settings, BaseViewModel.Programdatapath() + "config.xml");
        }

        public bool IsAuthorisation()
        {
            return !string.IsNullOrEmpty(MainWindowViewModel.Settings.Account);
        }
    }
}
