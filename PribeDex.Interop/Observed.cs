using System.ComponentModel;

namespace PribeDex.Interop
{
    /// <summary>A value that tells bindings when it changes (bound through its Value).</summary>
    public class Observed<T> : INotifyPropertyChanged
    {
        private T value;

        public event PropertyChangedEventHandler PropertyChanged;

        public Observed() { }

        public Observed(T value) { this.value = value; }

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }
    }
}
