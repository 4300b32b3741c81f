using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Pelraro.Common.Mobile.Validation
{
    /// <summary>
    /// A value a form edits (bound through its Value) with the rules it must pass; Validate checks
    /// them in order and marks the value valid or not.
    /// </summary>
    public class ValidatableObject<T> : INotifyPropertyChanged, IValidity
    {
        private T _value;
        private bool _isValid = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public List<IValidationRule<T>> Validations { get; } = new();

        public T Value
        {
            get => _value;
            set => Set(ref _value, value);
        }

        public bool IsValid
        {
            get => _isValid;
            set => Set(ref _isValid, value);
        }

        /// <summary>
        /// The message of the first rule the value fails, or null when it passes them all.
        /// </summary>
        public string Validate()
        {
            var failed = Validations.FirstOrDefault(rule => !rule.Check(Value));
            IsValid = failed == null;
            return failed?.ValidationMessage;
        }

        private void Set<TField>(ref TField field, TField value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TField>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
