/*
 * View model for one installed program shown as a tile or a table row. It carries details such as
 * display name, version, publisher, install location and uninstall command, along with licence
 * counts and category. It also holds the string-valued brushes, image paths and visibility used
 * for display. The constructor fills the display defaults from CurrentTheme, building the default
 * and selected image paths by appending theme suffixes to one shared pack URI prefix. Notifying
 * setters raise this class's own PropertyChanged through its private helper on every assignment,
 * even when the value is unchanged.
 */
using System.ComponentModel;
using System.Windows;

namespace rentaDor.Model
{
    /// <summary>
    /// Программа
    /// </summary>
    public class Program : BaseModel, INotifyPropertyChanged
    {

        #region Properties
        private long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }
        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }
        private string _displayVersion;
        public string DisplayVersion
        {
            get { return _displayVersion; }
            set
            {
                _displayVersion = value;
                OnPropertyChanged("DisplayVersion");
            }
        }
        private string _displayVersionTile;
        public string DisplayVersionTile
        {
            get { return _displayVersionTile; }
            set
            {
                _displayVersionTile = value;
                OnPropertyChanged("DisplayVersionTile");
            }
        }
        private string _publisher;
        public string Publisher
        {
            get { return _publisher; }
            set
            {
                _publisher = value;
                OnPropertyChanged("Publisher");
            }
        }
        private string _installLocation;
        public string InstallLocation
        {
            get { return _installLocation; }
            set
            {
                _installLocation = value;
                OnPropertyChanged("InstallLocation");
            }
        }
        private string _uninstallString;
        public string UninstallString
        {
            get { return _uninstallString; }
            set
            {
                _uninstallString = value;
                OnPropertyChanged("UninstallString");
            }
        }
        /// <summary>
        /// CountInt and CountString are stored separately; setting one never updates the other.
        /// </summary>
        private int _countInt;
        public int CountInt
        {
            get { return _countInt; }
            set
            {
                _countInt = value;
                OnPropertyChanged("CountInt");
            }
        }
        private string _countString;
        public string CountString
        {
            get { return _countString; }
            set
            {
                _countString = value;
                OnPropertyChanged("CountString");
            }
        }
        private string _licenseRightsCount;
        public string LicenseRightsCount
        {
            get { return _licenseRightsCount; }
            set
            {
                // An exact "0" is stored as an empty string so that a zero count shows blank;
                // anything else, including null or " 0", is kept as given.
                _licenseRightsCount = (value == "0") ? "" : value;
                OnPropertyChanged("LicenseRightsCount");
            }
        }
        private string _licensongType;
        public string LicensongType
        {
            get { return _licensongType; }
            set
            {
                _licensongType = value;
                OnPropertyChanged("LicensongType");
            }
        }
        private string _updateId;
        public string UpdateId
        {
            get { return _updateId; }
            // Unlike the other setters, this one raises no PropertyChanged; the constructor sets
            // it to an empty string.
            set { _updateId = value; }
        }
        private string _softwareCategory;
        public string SoftwareCategory
        {
            get { return _softwareCategory; }
            set
            {
                _softwareCategory = value;
                OnPropertyChanged("SoftwareCategory");
            }
        }
        private Visibility _checkvisibility;
        /// <summary>
        /// Starts as Collapsed from the constructor.
        /// </summary>
        public Visibility CheckVisibility
        {
            get { return _checkvisibility; }
            set
            {
                _checkvisibility = value;
                OnPropertyChanged("CheckVisibility");
            }
        }
        private string _tileForeground;
        public string TileForeground
        {
            get { return _tileForeground; }
            set
            {
                _tileForeground = value;
                OnPropertyChanged("TileForeground");
            }
        }
        private string _tableForeground;
        public string TableForeground
        {
            get { return _tableForeground; }
            set
            {
                _tableForeground = value;
                OnPropertyChanged("TableForeground");
            }
        }
        private string _background;
        public string Background
        {
            get { return _background; }
            set
            {
                _background = value;
                OnPropertyChanged("Background");
            }
        }
        private string _borderBrush;
        public string BorderBrush
        {
            get { return _borderBrush; }
            set
            {
                _borderBrush = value;
                OnPropertyChanged("BorderBrush");
            }
        }
        private string _rectangleFill;
        public string RectangleFill
        {
            get { return _rectangleFill; }
            set
            {
                _rectangleFill = value;
                OnPropertyChanged("RectangleFill");
            }
        }
        public string _image;
        public string Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged("Image");
            }
        }
        public string _tileImageCheck;
        public string TileImageCheck
        {
            get { return _tileImageCheck; }
            set
            {
                _tileImageCheck = value;
                OnPropertyChanged("TileImageCheck");
            }
        }
        private bool _isselected;
        public bool IsSelected
        {
            get { return _isselected; }
            set
            {
                var hasChanged = _isselected != value;
                _isselected = value;
                // The notification is raised on every assignment, whether or not the value
                // changed.
                OnPropertyChanged("IsSelected");
            }
        }   
        private Visibility _vis;
        public Visibility Vis
        {
            get { return _vis; }
            set
            {
                _vis = value;
                OnPropertyChanged("Vis");
            }
        }
        #endregion

        #region Functions
        public Program()
        {
            UpdateId = "";
            // ImageName is only a prefix: ImageDefault and ImageSelected append a CurrentTheme
            // suffix to it, so this assignment must come before those two.
            ImageName = "pack://application:,,,/Images/ProgramTile/ProgramTile40";
            TileImageCheck = "pack://application:,,,/Images/TileCheck/TileImageCheckStatusDefault.png";
            ImageDefault = ImageName + CurrentTheme.TileImageStatusDefaultDefault;
            ImageSelected = ImageName + CurrentTheme.TileImageStatusDefaultSelected;
            // The theme values are copied as strings when the object is built; this class holds no
            // link back to CurrentTheme afterwards.
            TileForeground = CurrentTheme.TileForegroundStatusUnknowDefault;
            TableForeground = CurrentTheme.TableForegroundStatusUnknow;
            Background = CurrentTheme.TileBackgroundDefault;
            BorderBrush = CurrentTheme.TileBorderBrushDefault;
            CheckVisibility = Visibility.Collapsed;
            // Image copies ImageDefault, so this line must follow the one that builds it; any
            // earlier, it would receive null.
            Image = ImageDefault;
            RectangleFill = "#00B9B9B9";
        }
        #endregion
        #region Дополнительные не сохраняемые свойства
        /// <summary>
        /// These plain auto-properties raise no notification and hold the paths built in the
        /// constructor; changing them does not change Image.
        /// </summary>
        public string ImageName { get; set; }
        public string ImageSelected { get; set; }
        public string ImageDefault { get; set; }
        #endregion        
        #region Private
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The local copy keeps the handler from becoming null between the check and the call;
            // with no subscribers nothing is raised.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
