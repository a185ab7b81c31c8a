/*
 * Dialog window for adding or editing a Gate: the constructor picks a title by mode, binds the
 * form to the Gate, and the save button closes it with a true result.
 */
using LibraryAdmin.Models;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для AddEditGateInfo.xaml
    /// </summary>
    public partial class AddEditGateInfo : Window, INotifyPropertyChanged
    {
        Gate _gate;
        public Gate Gate
        {
            get { return _gate; }
            set
            {
                _gate = value;
                OnPropertyChange("Gate");
            }
        }
        public AddEditGateInfo(Gate gate)
        {
            Owner = Application.Current.MainWindow;
            Title = gate == null ? "Добавление ворот" : "Изменение данных";
            InitializeComponent();
            // A null argument means add mode, so a fresh Gate gives the bindings an object to
            // fill.
            Gate = (gate == null) ? new Gate() : gate;
            // Bindings target the Gate itself, and later Gate assignments do not update
            // DataContext.
            DataContext = Gate;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChange(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private void btnSaveChanges_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, which then returns
            // true.
            DialogResult = true;
        }
    }
}
