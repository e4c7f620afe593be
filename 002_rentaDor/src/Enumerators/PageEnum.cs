/*
 * The pages of the main frame. Each value is the index of its entry in MainWindowViewModel.AllPages,
 * so the values run 0, 1, 2 ... in this order.
 */
namespace rentaDor.Enumerators
{
    public enum PageEnum
    {
        Main,
        Computers,
        Programs,
        Licenses,
        ComputerDetails,
        ProgramDetails,
        LicenseDetails,
        ScanNetwork,
        ScanSoftware,
        About,
        AddLicense,
        DataBaseCreation
    }
}
