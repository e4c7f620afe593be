/*
 * A division of the licence details page.
 */
namespace rentaDor.ViewModel.Details.LicenseDetails
{
    public class LicenseDetailsDivisionModel : BaseDetailsDivisionModel
    {
    }
}
