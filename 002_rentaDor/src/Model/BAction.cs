/*
 * Holds the look and state of one toolbar action for WPF binding: caption, visibility, background
 * and foreground colour strings, and an image path. Changes to these five raise PropertyChanged.
 * Each constructor chooses which of the extra per-state values (default, focus, mouse-down,
 * disabled) it fills; the rest stay null.
 */
using System.Windows;
using System.ComponentModel;

namespace rentaDor.Model
{
    public class BAction : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the visibility is set, to Collapsed; every other value stays null.
        /// </summary>
        public BAction()
        {        
            Vis = Visibility.Collapsed;
        }
        /// <summary>
        /// Vis is not assigned, so it keeps the enum default, Visible.
        /// </summary>
        public BAction(string caption)
        {
            Background = "#FF414141";
            Foreground = "#FFFFFFFF";
            Image = "pack://application:,,,/Images/ActionDefaultWhite.png";
            Caption = caption;
        }

        public BAction(string caption, Visibility vis)
        {
            Background = "#FF414141";
            Foreground = "#FFFFFFFF";
            Image = "pack://application:,,,/Images/ActionDefaultWhite.png";
            Caption = caption;
            Vis = vis;
        }

        /// <summary>
        /// Adds the default, focus and mouse-down backgrounds and starts on the default one;
        /// foreground and image variants stay null.
        /// </summary>
        public BAction(string caption, Visibility vis, string image)
        {
            BackgroundDefault = "#FF414141";
            BackgroundFocus = "#FF515151";
            BackgroundMouseDown = "#25a0da";
            Background = BackgroundDefault;
            Foreground = "#FFFFFFFF";
            Image = image;
            Caption = caption;
            Vis = vis;
        }

        /// <summary>
        /// The only constructor that fills foreground and image variants for every state and sets
        /// IsEnabled to true; all others leave IsEnabled false.
        /// </summary>
        public BAction(string caption, Visibility vis, string imageEnabled, string imageDisabled)
        {
            BackgroundDefault = "#FF414141";
            BackgroundFocus = "#FF515151";
            BackgroundMouseDown = "#25a0da";
            Background = BackgroundDefault;
            Foreground = "#FFFFFFFF";
            ForegroundDefault = "#FFFFFFFF";
            ForegroundMouseDown = "#FFFFFFFF";
            ForegroundDisabled = "#FFCBCBCB";
            Image = imageEnabled;
            ImageDefault = imageEnabled;
            ImageMouseDown = imageEnabled;
            ImageDisabled = imageDisabled;
            Caption = caption;
            Vis = vis;
            IsEnabled = true;
        }

        /// <summary>
        /// Uses backgrounds with alpha E5 instead of FF, so the action is slightly see-through; no
        /// mouse-down background is set.
        /// </summary>
        public BAction(string caption, Visibility vis, string image, bool transparent)
        {
            BackgroundDefault = "#E5414141";
            BackgroundFocus = "#E5515050";
            Background = BackgroundDefault;
            Foreground = "#FFFFFFFF";
            Image = image;
            Caption = caption;
            Vis = vis;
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

        private string _foreground;

        public string Foreground
        {
            get { return _foreground; }
            set
            {
                _foreground = value;
                OnPropertyChanged("Foreground");
            }
        }

        private string _image;

        public string Image
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged("Image");
            }
        }

        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertyChanged("Caption");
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

        /// <summary>
        /// The per-state values below are plain auto-properties that raise no PropertyChanged, so
        /// bindings to them are not refreshed when they change after creation.
        /// </summary>
        public string BackgroundDefault { get; set; }

        public string BackgroundFocus { get; set; }

        public string BackgroundMouseDown { get; set; }

        public string ForegroundDefault { get; set; }

        public string ForegroundMouseDown { get; set; }

        public string ForegroundDisabled { get; set; }

        public string ImageDefault { get; set; }

        public string ImageMouseDown { get; set; }

        public string ImageDisabled { get; set; }

        private bool _isEnabled;
        /// <summary>
        /// Unlike Background, Foreground, Image, Caption and Vis, changing IsEnabled raises no
        /// PropertyChanged.
        /// </summary>
        public bool IsEnabled
        {
            get{return _isEnabled;}
            set
            {
                _isEnabled = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler first, so a subscriber removed on another thread between the null
        /// check and the call cannot cause a null reference.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
