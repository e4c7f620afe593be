/*
 * Holds the bindable state of a control drawn from a vector geometry with optional text: its path
 * size, geometry, caption, enablement, visibility, foreground, margin and the command it runs.
 * Each setter stores the value and then passes its own property name to BaseModel's
 * OnPropertyChanged, so a bound view refreshes one property at a time.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace rentaDor.Model
{
    // ReSharper disable once InconsistentNaming
    public class ControlWithPathModel: BaseModel
    {
        private double _pathHeight;
        private double _pathWidth;
        private Geometry _path;
        private string _content;
        private bool _isEnabled;
        private Visibility _visibility;
        private string _foreground;
        private ICommand _controlCommand;
        private Thickness _margin;

        public double PathHeight
        {
            get => _pathHeight;
            set
            {
                _pathHeight = value;
                // The names are passed as literal strings, so renaming a property without changing
                // its string leaves bindings on the new name without a refresh.
                OnPropertyChanged("PathHeight");
            }
        }

        public double PathWidth
        {
            get => _pathWidth;
            set
            {
                _pathWidth = value;
                OnPropertyChanged("PathWidth");
            }
        }

        public Geometry Path
        {
            get => _path;
            set
            {
                _path = value;
                OnPropertyChanged("Path");
            }
        }

        public string Content
        {
            get => _content;
            set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        public Visibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }

        public string Foreground
        {
            get => _foreground;
            set
            {
                _foreground = value;
                OnPropertyChanged("Foreground");
            }
        }

        /// <summary>
        /// Unlike every other property here, assigning ControlCommand raises no change
        /// notification, so the command needs to be in place before the view binds to the model.
        /// </summary>
        public ICommand ControlCommand { get => _controlCommand; set => _controlCommand = value; }

        public Thickness Margin
        {
            get => _margin;
            set
            {
                _margin = value;
                OnPropertyChanged("Margin");
            }
        }
    }
}
