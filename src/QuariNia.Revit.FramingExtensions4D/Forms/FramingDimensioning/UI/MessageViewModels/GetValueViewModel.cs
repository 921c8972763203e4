/*
 * Holds one text value edited in a small dialog and decides when its Ok command may run. Ok stays
 * disabled while the value equals the initial one, is among the reserved values, or fails the file
 * name check. Each change of Value raises PropertyChanged, which the handler turns into a re-query
 * of Ok's CanExecute. Running Ok closes the view with a true result.
 */
using System.Linq;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using QuariNia.Revit.Extentions.Utilities;
using QuariNia.Wpf.Extensions.Base;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels
{
    public class GetValueViewModel: ViewModelBaseForDetails
    {
        // Fields.
        private string _initialValue;
        private string _value;
        /// <summary>
        /// Values the user may not choose; null leaves the reserved check out.
        /// </summary>
        private string[] _reservedValues;
        
        // Constructor.
        public GetValueViewModel(): this("") {}

        public void SetReservedValues(string[] reservedValues)
        {
            _reservedValues = reservedValues;
        }
        
        public GetValueViewModel(string initialValue)
        {
            _initialValue = initialValue;
            // Value is set before the command and handler exist, so this first assignment raises
            // PropertyChanged without refreshing Ok.
            Value = _initialValue;

            InitializeCommands();
            InitializeHandlers();
        }
        
        // Properties.
        public string Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged("Value");
            }
        }
        
        // Commands.
        public RelayCommand OkCommand { get; private set;}

        // Execute methods for commands.
        private void ExecuteOkCommand(object parameter)
        {
            CloseView(true);
        }
        
        // CanExecute methods for commands.
        private bool CanExecuteOkCommand(object parameter)
        {
            // With initial "A" and reserved {"B"}, typing "B" or "A" disables Ok, while "C"
            // enables it if it passes the file name check.
            if (_reservedValues != null && _reservedValues.Contains(_value)) return false;
            if (_initialValue == Value || !FileNameUtils.IsFileNameValid(_value, false)) return false;
            return true;
        }
        
        // Initialize commands.
        private void InitializeCommands()
        {
            OkCommand = new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        }
        
        // Initialize handlers.
        private void InitializeHandlers()
        {
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "Value") OkCommand.OnCanExecuteChanged();
            };
        }
    }
}
