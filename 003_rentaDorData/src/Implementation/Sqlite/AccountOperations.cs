/*
 * Reads and inserts user accounts through the context given to the constructor, with insertion
 * guarded by the Id and lookup by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class AccountOperations : IAccountOperations
    {
        private InventDataEntities context;

        public AccountOperations(InventDataEntities Context)
        {
            context = Context;
        }

        public IEnumerable<Account> Accounts
        {
            get { return context.Accounts; }
        }

        public long CreateAccount(Account item)
        {
            // Only an unsaved item with Id 0 is stamped with the local time and inserted; any
            // other Id is returned unchanged with nothing written.
            if (item.Id == 0)
            {
                item.LastupdateAt = DateTime.Now;
                context.Accounts.AddObject(item);
                context.SaveChanges();
            }
            return item.Id;
        }

        public long UpdateAccount(Account item)
        {
            throw new NotSupportedException();
        }

        public bool RemoveAccount(int IdAccount)
        {
            throw new NotSupportedException();
        }

        public Account GetAccountByName(string name)
        {
            // Returns null when no account has this name.
            return context.Accounts.FirstOrDefault(ac => ac.Name == name);
        }
    }
}
