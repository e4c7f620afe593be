/*
 * Looks up a localized string by resource-set name and key. It picks the SoftwareType or
 * ComputerStatus resource manager by matching their class names.
 */
using rentaDor.Data.Resources;

namespace rentaDor.Data.Helpers
{
    internal class ResourcesHelper
    {
        /// <summary>
        /// Получить значение ресурса по константе
        /// </summary>
        /// <param name="resourceType">Тип ресурса</param>
        /// <param name="constant">Константа</param>
        /// <returns></returns>
        internal static string GetResource(string resourceType, string constant)
        {
            var result = constant;

            switch (resourceType)
            {
                case nameof(SoftwareType):
                    // For a known set, a missing key yields null from ResourceManager.GetString
                    // rather than the key.
                    result = SoftwareType.ResourceManager.GetString(constant);
                    break;
                case nameof(ComputerStatus):
                    result = ComputerStatus.ResourceManager.GetString(constant);
                    break;
                // Unrecognized resource types return the key itself unchanged.
                default:
                    result = constant;
                    break;
            }

            return result;
        }
    }
}
