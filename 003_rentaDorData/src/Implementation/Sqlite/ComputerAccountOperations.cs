/*
 * Reads and adds ComputerAccount records in the shared context: it exposes the set, inserts new
 * accounts stamped with LastupdateAt, and finds an account through its owning computer's name.
 */
namespace rentaDor.Data.Implementation.Sqlite {
    using System.Linq;

    using global::rentaDor.Data.Abstractions;
    using global::rentaDor.Data.Model;

    using System;
    using System.Collections.Generic;

    public class ComputerAccountOperations : IComputerAccountOperations {
        private InventDataEntities context;

        public ComputerAccountOperations(InventDataEntities context) {
            this.context = context;
        }

        public IEnumerable<ComputerAccount> ComputerAccounts {
            get {
                return context.ComputerAccounts;
            }
        }

        public long CreateComputerAccount(ComputerAccount item) {
            // As in CreateComputer, only Id 0 inserts, and any other Id is returned untouched.
            if (item.Id == 0) {
                item.LastupdateAt = DateTime.Now;
                context.ComputerAccounts.AddObject(item);
                context.SaveChanges();
            }
            return item.Id;
        }

        public ComputerAccount GetComputerAccountByComputer(string computerName) {
            // First throws when no computer has the name. A computer with no accounts yields null,
            // and otherwise only its first account is returned.
            return
                context.Computers.First(c => c.Name == computerName)
                    .ComputerAccounts.FirstOrDefault();
        }
    }
}
