/*
 * The steps of database creation in the order they run and are reported; each value is the index
 * of the step's row in the creation wizard.
 */
namespace DataBaseOperations.Helper.Enumerators
{
    public enum OperationStep
    {
        CheckUserRights = 0,
        CreateDataBaseStructure = 1,
        FillDictionaries = 2,
        PrepareConnectionString = 3,
        EndOperation = 4
    }
}
