/*
 * Holds a primary database path and raises PropertyChanged when it changes.
 * ValueConverterPrimaryDB stores the file-name part of PrimaryDataBase whenever it is set, and
 * ignores the value assigned to it.
 */
using System.ComponentModel;
using System.IO;

namespace AppendFileReport
{
    public class PrimaryDB : INotifyPropertyChanged
    {
        private string _primaryDb = "";

        public event PropertyChangedEventHandler PropertyChanged;

        public string PrimaryDataBase
        {
            get { return _primaryDb; }
            set
            {
                // An equal value returns early, so no event fires when nothing changes.
                if (value == _primaryDb) return;

                _primaryDb = value;
                OnPropertyChanged("PrimaryDataBase");
            }
        }

        private string _valueConverterPrimaryDB;

        public string ValueConverterPrimaryDB
        {
            get { return _valueConverterPrimaryDB; }
            set
            {
                _valueConverterPrimaryDB = Path.GetFileName(PrimaryDataBase);
            }
        }

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
