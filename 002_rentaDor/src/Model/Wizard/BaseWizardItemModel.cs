/*
 * Base for one step of a wizard: its step number, name, description, the content view model shown
 * for it, and its layout values. The item margin and the clickable polygon come from
 * ItemParameters, and derived types choose the polygon shape through ItemType.
 */
using System.Windows;
using System.Windows.Media;
using rentaDor.Converter;
using rentaDor.Enumerators;
using rentaDor.ViewModel;
using rentaDor.ViewModel.Wizard;

namespace rentaDor.Model.Wizard
{
    public abstract class BaseWizardItemModel : BaseModel
    {
        private Thickness _contentMargin;
        private int _stepCount;
        private string _stepName;
        private string _stepDescription;
        /// <summary>
        /// A public field with no notification: ItemMargin and MainPoligonСoordinates read it on
        /// every get, so assign it before the view binds to them. Only WizardItemType.First gets
        /// the first-item polygon; every other type, including the Middle default, gets the middle
        /// one. Neither computed property raises change notifications.
        /// </summary>
        public WizardItemParameters ItemParameters;

        /// <summary> Тип пункта </summary>
        protected WizardItemType ItemType = WizardItemType.Middle;

        /// <summary> Margin для пункта </summary>
        public Thickness ItemMargin => ItemParameters.ItemMargin;

        /// <summary> Margin для контента пункта </summary>
        public Thickness ContentMargin
        {
            get => _contentMargin;
            set
            {
                _contentMargin = value;
                OnPropertyChanged(nameof(ContentMargin));
            }
        }


        /// <summary> Координаты фигуры клика по номеру шага</summary>
        public PointCollection MainPoligonСoordinates =>
            ItemType != WizardItemType.First
                ? WirardSizeToPoligonConverter.MiddleItemPoligon(ItemParameters.ItemSize)
                : WirardSizeToPoligonConverter.FirstItemPoligon(ItemParameters.ItemSize);

        /// <summary> Номер шага </summary>
        public int StepCount
        {
            get => _stepCount;
            set { _stepCount = value; OnPropertyChanged(nameof(StepCount)); }
        }

        /// <summary> Название шага </summary>
        public string StepName
        {
            get => _stepName;
            set { _stepName = value; OnPropertyChanged(nameof(StepName)); }
        }


        /// <summary> Описание шага </summary>
        public string StepDescription
        {
            get => _stepDescription;
            set { _stepDescription = value; OnPropertyChanged(nameof(StepDescription)); }
        }

        /// <summary>
        /// Assigning StepContent raises PropertyChanged, so the content shown follows the step.
        /// </summary>
        private BaseWizardContentViewModel _stepContent;
        /// <summary> Контент пункта </summary>
        public BaseWizardContentViewModel StepContent
        {
            get => _stepContent;
            set { _stepContent = value; OnPropertyChanged(nameof(StepContent)); }
        }
    }
}
