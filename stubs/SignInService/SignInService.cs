/*
 * Stand-in for the portal's sign-in service, a server that is not rebuilt (the program names no
 * address for it). Written from Registration, its one caller, it lets that code run: a sign-in with a
 * login and a password, or a registration with a user name, an e-mail and a password, is accepted and
 * gives the account's name; one that lacks them is refused. It keeps no accounts. Compiled into
 * rentaDor.exe.
 */
using System;

namespace SignInService
{
    public class PortalAccounts
    {
        public string SignIn(string login, string password)
        {
            if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
                throw new UnauthorizedAccessException("Sign-in refused.");
            return login;
        }

        public string Register(string userName, string email, string phone, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
                throw new UnauthorizedAccessException("Registration refused.");
            return email;
        }
    }
}
