/*
 * The links between computers and portal accounts.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IComputerAccountOperations
    {
        IEnumerable<ComputerAccount> ComputerAccounts { get; }
        /// <summary>
        /// Links are created and read here but not updated or removed; the lookup goes by computer
        /// name rather than by id.
        /// </summary>
        long CreateComputerAccount(ComputerAccount item);
        ComputerAccount GetComputerAccountByComputer(string computerName);
    }
}
