/*
 * Lists the configured gates and lets the user add or edit one, keeping them in XML files under
 * the application's DB folder. LoadGateList reads Gates.xml and Serials.xml into private lists and
 * turns each stored gate into a Gate for the bound Gates collection, parsing its IP and port out
 * of the config string. AddUpdateGate opens the edit dialog, changes or appends the stored gate,
 * writes Gates.xml, makes sure Devices.xml has a matching tree node, then reloads the list and the
 * main window's data. The serial list used to attach new gates is filled only by LoadGateList, so
 * that must have run, as it does on load, before a gate is added.
 */
using AlvoVex;
using LibraryAdmin.Db;
using LibraryAdmin.Enums;
using LibraryAdmin.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using System.IO;
using System.Collections.ObjectModel;



namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для GateSettingsView.xaml
    /// </summary>
    public partial class GateSettingsView : UserControl, INotifyPropertyChanged,IView
    {

        private bool _isLoading = false;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }

            set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Stored records as read from Gates.xml; the displayed Gates are rebuilt from this list
        /// after each save.
        /// </summary>
        private List<lib_Gate> _gates = new List<lib_Gate>();

        private List<lib_Serial> _serials = new List<lib_Serial>();
        
        /// <summary>
        /// An ObservableCollection, so the bound list follows each Clear and Add in LoadGateList.
        /// </summary>
        public ObservableCollection<Gate> Gates { get; set; }=new ObservableCollection<Gate>();
        public GateSettingsView()
        {
            InitializeComponent();
            DataContext = this;
        }
        
        private void btnAddGate_Click(object sender, RoutedEventArgs e)
        {
            AddUpdateGate(null);
        }

        /// <summary>
        /// A null argument opens the dialog for a new gate, and a listed gate opens it for editing.
        /// A DbId of 0 on the dialog's result marks the gate as new.
        /// </summary>
        private async void AddUpdateGate(Gate gate)
        {
           

            var gateWindow = new AddEditGateInfo(gate);
            if (gateWindow.ShowDialog() == true)
            {
                var newGate = gateWindow.Gate;
                
                lib_Gate dbGate;  
                if (newGate.DbId == 0)
                {
                    // A new gate belongs to the gate service; without its serial nothing is saved.
                    var service = _serials.FirstOrDefault(s => s.ModuleID == (int)DeviceType.Gates);
                    if (service == null)
                    {
                        MessageBox.Show("Не найдена служба ворот", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // New records are active, store "IP=<ip>;Port=<port>", and get a serial from
                    // the first 23 characters of a GUID string, which are its first four
                    // hyphenated groups, XXXXXXXX-XXXX-XXXX-XXXX, upper-cased. The ID is the
                    // highest stored ID plus one: with none stored it is 0 + 1 = 1, and with IDs 1
                    // and 3 it is 4.
                    dbGate=new lib_Gate()
                    {
                        Caption = newGate.Caption,
                        ConfigString = String.Format("IP={0};Port={1}", newGate.Ip, newGate.Port),
                        IsActive = true,
                       ServiceSerialID = service.ID,
                       Serial = Guid.NewGuid().ToString().Replace("{", "").Replace("}", "").Substring(0, 23).ToUpper(),
                       // The next free ID, as the database's identity would give it.
                       ID = _gates.Select(gt => gt.ID).DefaultIfEmpty().Max() + 1
                    };
                    _gates.Add(dbGate);
                }
                else
                {
                    // Only the caption and config are changed; IsActive, Serial and the service
                    // link stay as stored. An ID not found leaves dbGate null, so Gates.xml is
                    // rewritten unchanged and Devices.xml is left alone.
                    dbGate = _gates.FirstOrDefault(gt => gt.ID == newGate.DbId);
                    if (dbGate != null)
                    {
                        dbGate.Caption = newGate.Caption;
                        dbGate.ConfigString = String.Format("IP={0};Port={1}", newGate.Ip, newGate.Port);
                    }

                }
                // The list is written, then rebuilt from the files, and the main window reloads its
                // data after every confirmed dialog.
                _gates.SerializeObjectToXML(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Gates.xml"));
                // The tree is built from DB/Devices.xml: a gate without a node there gets one, under
                // its service's node, and the node takes the gate's caption.
                var devicesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Devices.xml");
                var devices = SerializeDeserialize.DeserializeObjectFromXML<List<web_DeviceTreeGetResult>>(devicesPath);
                if (dbGate != null && devices != null)
                {
                    // Gate nodes use the negated gate ID times 1000, so gate 4 maps to node -4000,
                    // with its service serial's ID as parent.
                    var node = devices.FirstOrDefault(d => d.ID == -dbGate.ID * 1000);
                    if (node == null)
                        devices.Add(node = new web_DeviceTreeGetResult { ID = -dbGate.ID * 1000, ParentID = dbGate.ServiceSerialID, ModuleID = (int)DeviceType.Gates });
                    node.Caption = dbGate.Caption;
                    devices.SerializeObjectToXML(devicesPath);
                }
                // Rereads both files, replacing _gates and _serials with what was just written.
                LoadGateList();
                ((MainWindow)Application.Current.MainWindow).LoadDbData();
            }
            

            
        }

        private void LoadGateList()
        {
            IsLoading = true;
            try
            {
                // Cleared before reading, so if either file yields null the method returns with an
                // empty list. The finally block still clears IsLoading.
                Gates.Clear();
                {
                    _gates = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Gate>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Gates.xml"));
                    _serials = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Serial>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Serials.xml"));
                    if (_serials == null || _gates == null) return;
                    foreach (lib_Gate gate in _gates)
                    {
                        // The IP is the text after "=" in the first ";" part. The port comes from
                        // the second part when one exists and is not empty, otherwise it is 6001.
                        // "IP=host;Port=6002" gives host and 6002, while "IP=host" and "IP=host;"
                        // both give 6001.
                        Gates.Add(new Gate()
                            {
                                Caption = gate.Caption,
                                DateLastOnline = gate.DateLastOnline,
                                DbId = gate.ID,
                                Ip = gate.ConfigString.Split(';')[0].Split('=')[1],
                                Port = ((gate.ConfigString.Split(';').Count() > 1) ? (string.IsNullOrEmpty(gate.ConfigString.Split(';')[1])?6001 : Convert.ToInt32(gate.ConfigString.Split(';')[1].Split('=')[1])):6001)

                            }
                        );

                    }
                   
                }
            }
            finally
            {
                IsLoading = false;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadGateList();
        }

        private void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// The clicked button's DataContext is the Gate it was created for; any other sender or
        /// context is ignored.
        /// </summary>
        private void btnChangeValue_Click(object sender, RoutedEventArgs e)
        {


            var btn = sender as Button;
            if (btn == null) return;
            var gate = btn.DataContext as Gate;
            if (gate == null) return;
               AddUpdateGate(gate);
        }

        public async void Refresh()
        {
            LoadGateList();
        }

        public void SaveReport()
        {
           
        }

        /// <summary>
        /// Reloads synchronously from the files; the returned task is already complete when the
        /// method returns.
        /// </summary>
        public async Task UpdateData()
        {
            LoadGateList();
        }

        private void btnChangeValue_Click_1(object sender, RoutedEventArgs e)
        {

        }
    }
}
