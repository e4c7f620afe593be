/*
 * Settings section that only sets its display Name to a fixed text.
 */
namespace rentaDor.ViewModel.SettingsViewModels
{
    public class LocationCatalogViewModel : BaseSettingsDivisionViewModel
    {
        public LocationCatalogViewModel()
        {
            Name = "Помещения";
        }
    }
}
