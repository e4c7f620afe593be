/*
 * Holds the list of settings sections and tracks which one is selected. Setting
 * CurrentDivisionIndex looks up that position in Divisions and publishes the result as
 * CurrentDivision, so Divisions must be filled before any index is set. The constructor builds
 * four sections, alternating legal-entity and location catalogs, and selects the first.
 */
using rentaDor.Localization;
using rentaDor.Model;
using System.Windows.Media.TextFormatting;

namespace rentaDor.ViewModel.SettingsViewModels;

public class MainSettingsViewModel : BaseViewModel
{
    #region Поля

    private RangeEnabledObservableCollection<BaseSettingsDivisionViewModel> _divisions;
    private string _name;
    private BaseSettingsDivisionViewModel _currentDivision;
    private int _currentDivisionIndex;

    #endregion

    #region Свойства

    public string Name
    {
        get => _name;
        set
        {
            _name = value;
            OnPropertyChanged(nameof(Name));
        }
    }

    public RangeEnabledObservableCollection<BaseSettingsDivisionViewModel> Divisions
    {
        get => _divisions;
        set
        {
            _divisions = value;
            OnPropertyChanged(nameof(Divisions));
        }
    }

    public BaseSettingsDivisionViewModel CurrentDivision
    {
        get => _currentDivision;
        set
        {
            _currentDivision = value;
            OnPropertyChanged(nameof(CurrentDivision));
        }
    }

    public int CurrentDivisionIndex
    {
        get => _currentDivisionIndex;
        set
        {
            _currentDivisionIndex = value;
            // The index must fall within 0..Count-1 of a non-null Divisions, or the indexer
            // throws; CurrentDivision raises its own notification before CurrentDivisionIndex
            // does.
            CurrentDivision = Divisions[_currentDivisionIndex];
            OnPropertyChanged(nameof(CurrentDivisionIndex));
        }
    }

    #endregion

    public MainSettingsViewModel()
    {
        InitializeViewModel();
        Name = "SDFSDF";
    }

    public void InitializeViewModel()
    {
        Divisions = new RangeEnabledObservableCollection<BaseSettingsDivisionViewModel>()
        {
            new LegalEntityCatalogViewModel(),
            new LocationCatalogViewModel(),
            new LegalEntityCatalogViewModel(),
            new LocationCatalogViewModel()
        };
        // This has to follow the Divisions assignment because the index setter reads Divisions;
        // index 0 selects the first legal-entity catalog.
        CurrentDivisionIndex = 0;
        
    }
}
