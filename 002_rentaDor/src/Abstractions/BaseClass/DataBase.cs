/*
 * Base of the workers that read and write the inventory database: the repository they use.
 */
using rentaDor.Data.Abstractions;

namespace rentaDor.Abstractions.BaseClass
{
    public abstract class DataBase
    {
        protected IDataRepository repository;
    }
}
