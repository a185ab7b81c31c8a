using AlvoVex;
using LibraryAdmin.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Wraps one configuration row. Description shows the text from SettingsDescriptions for the
    /// row's key, or the key name itself when none is defined.
    /// </summary>
    public class Parameter
    {
        public AlvoVex.web_ConfigGetResult DbParam { get; set; }

        public string Description { get
            {
                if (!SettingsDescriptions.Values.ContainsKey(DbParam.KeyName))
                {
                    
                    return DbParam.KeyName;
                }
                return SettingsDescriptions.Values[this.DbParam.KeyName];
           } }

        public Parameter(AlvoVex.web_ConfigGetResult configValue)
        {
            this.DbParam = configValue;
        }


    }
    /// <summary>
    /// Логика взаимодействия для SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControl, INotifyPropertyChanged, IView
    {
        int _serialId;
        /// <summary>
        /// Every row of Settings.xml, of all serials; the grid shows only this serial's.
        /// </summary>
        private List<web_ConfigGetResult> _allSettings = new List<web_ConfigGetResult>();
        bool _isLoading;
        private ObservableCollection<Parameter> _settings= new ObservableCollection<Parameter>();

        public ObservableCollection<Parameter> Settings
        {
            get { return _settings; }
            set
            {
                _settings = value;
                OnPropertyChanged("Settings");
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Makes the control its own DataContext so the grid can bind to Settings.
        /// </summary>
        public SettingsView(int serialId)
        {
            InitializeComponent();
            this._serialId = serialId;
            this.DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The button sits in a row template, so its DataContext is that row's Parameter. Only when
        /// the dialog returns true is every row written back to Settings.xml, the other serials'
        /// rows unchanged, and the list reloaded.
        /// </summary>
        private async void btnChangeValue_Click(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;

            if (b == null || !(b.DataContext is Parameter))
                return;
            var param = b.DataContext as Parameter;

            UpdateConfigWindow updateConfigWindow = new UpdateConfigWindow(param);
            if (updateConfigWindow.ShowDialog() == true)
            {
                _allSettings.SerializeObjectToXML(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"));
                await UpdateData();
                
            }
        }

        /// <summary>
        /// Rebuilds the grid from this serial's rows of Settings.xml. The list is cleared first, so
        /// a read or parse failure leaves the grid empty rather than stale and shows an error box,
        /// and IsLoading is always reset.
        /// </summary>
        public async Task UpdateData()
        {
            Settings.Clear();
            IsLoading = true;
            try
            {
                _allSettings = SerializeDeserialize.DeserializeObjectFromXML<List<web_ConfigGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.xml"));
                foreach(var res in _allSettings.Where(r => r.SerialID == _serialId))
                {
                    Settings.Add(new Parameter(res));
                }
            }
            catch
            {
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally { IsLoading = false; }
        }

        public async void Refresh()
        {
            await UpdateData();
            
        }

        public void SaveReport()
        {
           
        }

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            await UpdateData();
        }
    }
}
