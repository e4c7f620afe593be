/*
 * Holds a catalog name and an enabled flag for binding; each change raises PropertyChanged through
 * the inherited OnPropertyChanged.
 */
namespace rentaDor.Model
{
    public class TempCatalogModel:BaseModel
    {
        private string _name;
        private bool _isEnabled;

        /// <summary> Имя каталога </summary>
        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyChanged(nameof(Name)); }
        }

        /// <summary> Каталог разрешён для работы </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set { _isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); }
        }
    }
}
