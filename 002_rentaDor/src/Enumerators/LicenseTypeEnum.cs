/*
 * The type of a licence record (License11.LicenseTypeEnum); no type is named by the program yet.
 */
namespace rentaDor.Enumerators
{
    public enum LicenseTypeEnum
    {
    }
}
