/*
 * The portal accounts.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IAccountOperations
    {
        IEnumerable<Account> Accounts { get; }
        /// <summary>
        /// Create and update return a long, while removal takes an int id and returns a bool.
        /// </summary>
        long CreateAccount(Account item);
        long UpdateAccount(Account item);
        bool RemoveAccount(int IdAccount);
        Account GetAccountByName(string name);
    }
}
