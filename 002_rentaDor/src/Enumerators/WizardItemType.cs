/*
 * Position of a wizard step header: the first one, or one after it.
 */
namespace rentaDor.Enumerators
{
    public enum WizardItemType
    {
        First,
        Middle
    }
}
