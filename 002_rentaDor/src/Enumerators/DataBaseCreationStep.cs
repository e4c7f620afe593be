/*
 * The two steps of the database-creation wizard.
 */
namespace rentaDor.Enumerators
{
    public enum DataBaseCreationStep
    {
        Configuration,
        Creation
    }
}
