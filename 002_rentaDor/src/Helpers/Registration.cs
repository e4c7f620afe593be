/*
 * Signs in (isLogin) or registers with the user's name, e-mail, phone and password. No sign-in
 * service is known to the program yet, so every attempt is refused and no sign-in is stored.
 */
using System;
using rentaDor.Abstractions;
using rentaDor.Model;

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
            throw new InvalidOperationException(_isLogin ? "No sign-in service is set." : "No registration service is set.");
        }

        public bool IsAuthorisation()
        {
            return false;
        }
    }
}
