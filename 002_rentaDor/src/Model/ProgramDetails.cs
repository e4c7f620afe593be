/*
 * Minimal model that holds a program's name and raises PropertyChanged through the inherited
 * helper whenever the name is set.
 */
namespace rentaDor.Model
{
    public class ProgramDetails : BaseModel
    {
        #region Properties

        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        #endregion
    }
}
