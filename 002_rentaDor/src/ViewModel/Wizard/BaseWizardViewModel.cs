/*
 * Drives a step-by-step wizard over an ordered list of steps, tracking the current step and the
 * labels and visibility of the Cancel, Back and Next buttons. Initialize must run first to create
 * the commands and an empty Items list. A derived wizard then fills Items and sets CurrentStep
 * before any navigation. Each move unloads the old step's content before loading the new one.
 * Pressing Next on the final step calls LastStep, which derived wizards override to save before
 * the base version goes back one step in the main window history.
 */
using rentaDor.Helpers;
using rentaDor.Model.Wizard;
using rentaDor.Properties;
using System.Collections.ObjectModel;
using System.Windows;

namespace rentaDor.ViewModel.Wizard
{
    public class BaseWizardViewModel : BaseViewModel
    {
        #region Fields

        #region StringsViewModel
        /// <summary>
        /// Label texts are loaded from resources once per instance. Initialize copies them into the
        /// bound button contents, and NextStep swaps the Next label to LastStepString on the final
        /// step.
        /// </summary>
        public string CancelStepString = Resources.Control_Cancel;
        public string PreviousStepString = Resources.Control_Back;
        public string NextStepString = Resources.Control_Next;
        public string LastStepString = Resources.Control_SaveAndClose;
        #endregion

        #region Variables
        private ObservableCollection<BaseWizardItemModel> _items;
        private BaseWizardItemModel _currentStep;
        private Visibility _previousStepVisibility;
        private string _cancelButtonContent;
        private string _previousStepButtonContent;
        private string _nextStepButtonContent;
        #endregion
        #endregion

        #region Properties
        #region Public Variables Properties

        public ObservableCollection<BaseWizardItemModel> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        public BaseWizardItemModel CurrentStep
        {
            get => _currentStep;
            set
            {
                _currentStep = value;
                OnPropertyChanged("CurrentStep");
            }
        }

        public Visibility PreviousStepVisibility
        {
            get => _previousStepVisibility;
            set
            {
                _previousStepVisibility = value;
                OnPropertyChanged("PreviousStepVisibility");
            }
        }

        public string CancelButtonContent
        {
            get => _cancelButtonContent;
            set
            {
                _cancelButtonContent = value;
                OnPropertyChanged("CancelButtonContent");
            }
        }

        public string PreviousStepButtonContent
        {
            get => _previousStepButtonContent;
            set
            {
                _previousStepButtonContent = value;
                OnPropertyChanged("PreviousStepButtonContent");
            }
        }

        public string NextStepButtonContent
        {
            get => _nextStepButtonContent;
            set
            {
                _nextStepButtonContent = value;
                OnPropertyChanged("NextStepButtonContent");
            }
        }
        #endregion
        #region Public Commands Properties
        public Command CommandCancel { get; set; }

        public Command CommandPreviousStep { get; set; }

        public Command CommandNextStep { get; set; }
        #endregion
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Creates fresh commands and an empty Items collection and hides Back. A derived override
        /// must call this before it adds its own steps and sets CurrentStep, or its steps would be
        /// replaced.
        /// </summary>
        public virtual void Initialize()
        {
            CommandCancel = new Command(o => Cancel());
            CommandPreviousStep = new Command(o => PreviousStep());
            CommandNextStep = new Command(o => NextStep());

            PreviousStepVisibility = Visibility.Collapsed;
            Items = new ObservableCollection<BaseWizardItemModel>();

            CancelButtonContent = CancelStepString;
            PreviousStepButtonContent = PreviousStepString;
            NextStepButtonContent = NextStepString;
        }

        public virtual void Cancel()
        {
            MainWindowViewModel.HistoryBackOneStep();
        }

        public virtual void PreviousStep()
        {
            // Positions come from IndexOf(CurrentStep) on every call, so CurrentStep must be an
            // element of Items. Leaving any later step restores the Next label, because only the
            // final step shows LastStepString.
            if (Items.IndexOf(CurrentStep) > 0)
            {
                CurrentStep.StepContent.UnLoad();

                CurrentStep = Items[Items.IndexOf(CurrentStep) - 1];
                NextStepButtonContent = NextStepString;

                CurrentStep.StepContent.Load();
            }
            // This is checked after the move, so returning to index 0 hides Back again. It also
            // runs when the wizard is already on the first step.
            if (Items.IndexOf(CurrentStep) == 0)
                PreviousStepVisibility = Visibility.Collapsed;
        }

        public virtual void NextStep()
        { 
            // With three steps, Next from index 1 moves to index 2 and relabels the button, and
            // Next on index 2 goes to LastStep. A one-step wizard never shows the last-step label
            // and finishes on the first Next.
            if(Items.IndexOf(CurrentStep) < Items.Count - 1)
            {
                CurrentStep.StepContent.UnLoad();

                CurrentStep = Items[Items.IndexOf(CurrentStep) + 1];
                PreviousStepVisibility = Visibility.Visible;

                if (Items.IndexOf(CurrentStep) == Items.Count - 1)
                    NextStepButtonContent = LastStepString;

                CurrentStep.StepContent.Load();
            }
            else
            {
                LastStep();
            }
        }

        public virtual void LastStep()
        {
            MainWindowViewModel.HistoryBackOneStep();
        }
        #endregion
        #endregion
    }
}
