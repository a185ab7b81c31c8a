/*
 * Admin main window: a login dialog sets the access level, then the window builds a device tree
 * from XML files in the DB folder beside the executable and shows statistics, settings and events
 * for the selected node. Selecting a node sets SelectedModule, whose setter calls ModuleChanged to
 * swap the views in ccStatView and ccSettingsView and reload the event list. Changing DateStart or
 * DateEnd, the refresh button or the 60-second auto-refresh timer all run OnDateChanged.
 * OnDateChanged raises the static DateChanged event, updates the current stat view and reloads
 * events. A separate 10-second timer refreshes the online dates in the existing tree, and the
 * report button saves the event list as CSV or passes the request to the stat view.
 */
using LibraryAdmin.Enums;
using LibraryAdmin.Views;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AlvoVex;
using LibraryAdmin.Db;

namespace LibraryAdmin
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MahApps.Metro.Controls.MetroWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs the refresh button's handler every 60 seconds once started; the auto-refresh check
        /// box starts and stops it, and Window_Loaded checks that box after the first load.
        /// </summary>
        private DispatcherTimer tmrAutoRefresh = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(60)
        };

        public delegate void DateChangedHandler(DateTime start, DateTime end);
        /// <summary>
        /// Static, so views can subscribe without a reference to the window; OnDateChanged raises
        /// it first, with the current start and end.
        /// </summary>
        public static event DateChangedHandler DateChanged;
        private Module _selectedModule;
        /// <summary>
        /// Null until LoadDbData, the online-state timer or App.DataBase reports a state.
        /// </summary>
        private bool? _isDbConnected = null;
        private AccessType _accessLevel;
        public AccessType AccessLevel { get { return _accessLevel; } set { _accessLevel = value; OnPropertyChange("AccessLevel"); } }
        public MainWindow()
        {
            // The login dialog runs before InitializeComponent; cancelling it exits the process
            // with code 0, so the window is never built.
            var loginForm = new LoginWindow();
            if (loginForm.ShowDialog() == true)
                AccessLevel = (AccessType)loginForm.AccessType;
            else
                System.Environment.Exit(0);
            // App.IsAdmin is set from the login result before any control is created.
            App.IsAdmin = AccessLevel == AccessType.Admin;

            InitializeComponent();
            // The online-state timer starts here, while the auto-refresh timer below is only wired
            // and starts later through the check box.
            tmrUpdateOnlineStates.Tick += TmrUpdateOnlineStates_Tick;
            tmrUpdateOnlineStates.Start();

            // XAML bindings resolve against the window's own properties.
            DataContext = this;

            tmrAutoRefresh.Tick += TmrAutoRefresh_Tick;
        }

        private void TmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            // Passes null event args; the refresh handler does not read them.
            btnRefresh_Click(this, null);
        }

        /// <summary>
        /// Root nodes only, those without ParentId; children and gates hang off each node's own
        /// Modules.
        /// </summary>
        public ObservableCollection<Module> Modules { get; set; } = new ObservableCollection<Module>();

        public DateTime DateStart
        {
            get { return _dateStart; }
            // Each assignment starts OnDateChanged; the setter does not wait for the stat view's
            // UpdateData to finish.
            set { _dateStart = value; OnDateChanged(); }
        }

        public DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; OnDateChanged(); }
        }

        /// <summary>
        /// Both dates start at the current moment, so the first range is today only, since
        /// IsInRange widens to whole days.
        /// </summary>
        private DateTime _dateStart = DateTime.Now;

        private DateTime _dateEnd = DateTime.Now;

        private List<web_ComplexEventsGetResult> _events = new List<web_ComplexEventsGetResult>();

        public List<web_ComplexEventsGetResult> Events
        {
            get { return _events; }
            set { _events = value; OnPropertyChange("Events"); }
        }

        /// <summary>
        /// Serials from the last LoadDbData; ModuleChanged looks up SerialId here, while the
        /// online-state timer reads its own fresh copy.
        /// </summary>
        private List<lib_Serial> _serials = new List<lib_Serial>();

        /// <summary>
        /// Re-reads Gates.xml and Serials.xml every 10 seconds to refresh DateLastOnline, from
        /// which Module derives IsOnline.
        /// </summary>
        private DispatcherTimer tmrUpdateOnlineStates = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(10)
        };

        #region Modules

        /// <summary>
        /// Rebuilds the device tree from DB/Devices.xml, Gates.xml and Serials.xml next to the
        /// executable. If any file yields null, IsDbConnected becomes false and the tree stays
        /// empty. Any exception, such as a device with a null ID or ModuleID, ends loading with an
        /// error box and keeps the nodes added so far.
        /// </summary>
        public void LoadDbData()
        {
            Modules.Clear();
            IsLoading = true;
            try
            {
                var devices = SerializeDeserialize.DeserializeObjectFromXML<List<web_DeviceTreeGetResult>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Devices.xml"));
                var gates = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Gate>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Gates.xml"));
                _serials = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Serial>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Serials.xml"));

                IsDbConnected = devices != null && gates != null && _serials != null;
                if (IsDbConnected != true)
                    return;

                foreach (var device in devices)
                {
                    // Matched by serial text; with no match SerialId and DateLastOnline stay null,
                    // and ModuleChanged then shows no views for the node.
                    var serial = _serials.FirstOrDefault(os => os.Serial == device.Serial);
                    var module = new Module
                    {
                        Caption = device.Caption,
                        Id = device.ID.Value,
                        ParentId = device.ParentID,
                        Serial = device.Serial,
                        SerialId = serial?.ID,                        
                        DeviceType = (DeviceType)device.ModuleID.Value,
                        DateLastOnline = serial?.DateLastOnline,
                        IsGateService = device.ModuleID == (int)DeviceType.Gates
                    };
                    // Nodes attach only to parents already in the tree, so a child is kept only if
                    // its parent came earlier in Devices.xml.
                    if (!module.ParentId.HasValue)
                        Modules.Add(module);
                        
                    if (module.ParentId.HasValue)
                    {
                        Module parent = null;
                        // Gate IDs are negative multiples of 1000, and the row in Gates.xml is
                        // found by the ID divided by -1000, e.g. -3000 gives gate 3.
                        if (module.Id < 0 && (module.Id % 1000) == 0)
                        {
                            module.IsGate = true;
                            module.DateLastOnline = gates.FirstOrDefault(g => g.ID == -(module.Id) / 1000)?.DateLastOnline;
                            // Gates are searched for among the children of root nodes only, so
                            // they end up one level deeper than other devices.
                            parent = Modules.SelectMany(m => m.Modules).FirstOrDefault(m => m.Id == module.ParentId);
                        }
                        else
                            parent = Modules.FirstOrDefault(m => m.Id == module.ParentId);

                        // A node whose parent is not found is left out of the tree.
                        if (parent != null)
                            parent.Modules.Add(module);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Refreshes online dates without rebuilding the tree, so the selection and views stay; if
        /// either file fails, IsDbConnected turns false and the old dates remain.
        /// </summary>
        private async void TmrUpdateOnlineStates_Tick(object sender, EventArgs e)
        {
            var gates = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Gate>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Gates.xml"));
            var serials = SerializeDeserialize.DeserializeObjectFromXML<List<lib_Serial>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Serials.xml"));
            IsDbConnected = gates != null && serials != null;
            if (IsDbConnected != true)
                return;
            var firstLevel = Modules.SelectMany(m => m.Modules);
            var secondLevel = firstLevel.SelectMany(m => m.Modules);
            // Covers the two levels LoadDbData builds below the roots; roots are skipped, and
            // their IsOnline is null in any case.
            foreach (var module in firstLevel.Union(secondLevel))
            {
                // Gates use the same ID mapping as LoadDbData, other nodes match by serial text;
                // each assignment raises an IsOnline change.
                if (module.IsGate)
                    module.DateLastOnline = gates.FirstOrDefault(g => g.ID == -(module.Id) / 1000)?.DateLastOnline;
                else
                    module.DateLastOnline = serials.FirstOrDefault(os => os.Serial == module.Serial)?.DateLastOnline;
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChange(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void twModules_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var module = twModules.SelectedItem as Module;
            // Reselecting the current node does nothing, so its views are not rebuilt.
            if (module == null || module == SelectedModule)
                return;
            
            // Root nodes act as group headers: selecting one clears SelectedModule, and
            // ModuleChanged returns on null, leaving the current views.
            if (module.ParentId == null)
            {
                SelectedModule = null;
                return;
            }
                SelectedModule = module;
        }

        /// <summary>
        /// Serial ID of the last selected non-gate node, used by OnDateChanged to reload its
        /// events; selecting a gate leaves it unchanged.
        /// </summary>
        private int? _currentSerialId;

        private async void ModuleChanged(Module module)
        {
            if (module == null)
                return;

            // The options tab is for self stations only, so other nodes switch to the statistics
            // tab.
            if(tcModes.SelectedIndex == (int)VisualMode.Options && module.DeviceType != DeviceType.SelfStation)
                tcModes.SelectedIndex = (int)VisualMode.Stat;

            if(module.IsGate)
            {
                // An existing GateStatistic is reused and only reloaded when moving between gates.
                var content = ccStatView.Content as GateStatistic;
                if (content != null)
                    content.Reload(module.Id);
                else
                    ccStatView.Content = new GateStatistic(module.Id);

                // A gate's own settings are edited in the gate list of the gate service node.
                ccSettingsView.Content = null;
                // Gate events are not filtered by serial, only by date.
                LoadEvents(null);
                return;
            }
            // Continues only if the node's serial is in the serials list. Otherwise the previous
            // view and events stay in place and _currentSerialId is null.
            _currentSerialId = _serials.FirstOrDefault(s => s.ID == module.SerialId)?.ID;
            if (_currentSerialId == null)
                return;

            // A gate service node gets the gate list; other nodes get their own settings by serial
            // ID.
            ccSettingsView.Content = module.IsGateService ? (object)new GateSettingsView() : new SettingsView(_currentSerialId.Value);

            // A gate service node's DeviceType is Gates, which the switch below leaves alone, so
            // this view stays.
            if (module.IsGateService)
                ccStatView.Content = new AllGatesStatView();

            LoadEvents(_currentSerialId);

            // Picks the stat view by device type; Unknown and AdminServer show none.
            switch (module.DeviceType)
            {
                case DeviceType.SmartShelf:
                    ccStatView.Content = new SmartShelfStatView(_currentSerialId.Value);
                    break;
                case DeviceType.SelfStation:
                case DeviceType.SelfReturnStation:
                    ccStatView.Content = new SelfStationStatView(_currentSerialId.Value, module.DeviceType);
                    break;
                case DeviceType.Unknown:
                case DeviceType.AdminServer:
                    ccStatView.Content = null;
                    break;
                case DeviceType.Gates:
                default:
                    break;
            }
        }


        /// <summary>
        /// DateChanged listeners run first, then the current view's UpdateData is awaited, then
        /// events reload: unfiltered for a gate, by serial otherwise, and not at all when no serial
        /// is set.
        /// </summary>
        private async Task OnDateChanged()
        {
            DateChanged?.Invoke(DateStart, DateEnd);
            var control = ccStatView.Content as IView;
            if(control != null)
                await control.UpdateData();

            if (SelectedModule != null && SelectedModule.IsGate)
            {
                LoadEvents(null);
                return;
            }            

            if (_currentSerialId == null)
                return;

            LoadEvents(_currentSerialId);
        }

        /// <summary>
        /// Reads DB/Events.xml and keeps the events of the selected dates and, with a serial, only
        /// that serial's events.
        /// </summary>
        private void LoadEvents(int? serialId)
        {
            // A missing or unreadable file leaves Events null rather than empty.
            Events = SerializeDeserialize.DeserializeObjectFromXML<List<web_ComplexEventsGetResult>>(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Events.xml"))
                ?.Where(ev => IsInRange(ev.DateCreated, DateStart, DateEnd) && (serialId == null || ev.SerialID == serialId)).ToList();
        }

        /// <summary>
        /// True for a moment within the selected dates, from the start date through the whole end
        /// date. A missing date is never in range.
        /// </summary>
        public static bool IsInRange(DateTime? date, DateTime start, DateTime end)
        {
            // Lifted comparison on DateTime?, so a null date makes both parts false; e.g. a start
            // on day 5 at 14:00 and an end on day 7 at 09:00 accept times from day 5 at 00:00 up
            // to, not including, day 8 at 00:00.
            return date >= start.Date && date < end.Date.AddDays(1);
        }

        /// <summary>
        /// A text field of the CSV reports: quoted, with its own quotes doubled, so a separator or
        /// a quote inside it stays in one cell. A missing text gives an empty cell.
        /// </summary>
        public static string CsvText(string text)
        {
            // Example: He said "hi" becomes "He said ""hi""", and null becomes just two quote
            // characters.
            return "\"" + text?.Replace("\"", "\"\"") + "\"";
        }

        public Module SelectedModule
        {
            get { return _selectedModule; }
            // Any assignment, from the tree or from code, calls ModuleChanged, even if the value
            // is unchanged.
            set { _selectedModule = value; OnPropertyChange("SelectedModule"); ModuleChanged(value); }
        }

        public bool? IsDbConnected { get { return _isDbConnected; }set { _isDbConnected = value; OnPropertyChange("IsDbConnected"); } }

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        /// <summary>
        /// Dependency property with default false, so the XAML can bind to it and LoadDbData can
        /// toggle it.
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty =
          DependencyProperty.Register("IsLoading", typeof(bool), typeof(MainWindow), new PropertyMetadata(false));

        private async void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            await OnDateChanged();
        }

        private void btnReport_Click(object sender, RoutedEventArgs e)
        {
            // On the events tab the window writes the event list itself; on other tabs a stat view
            // that implements IView saves its own report.
            if(tcModes.SelectedIndex == (int)VisualMode.Events)
            {
                SaveReport();
                return;
            }

            var control = ccStatView.Content as IView;
            if (control == null)
                return;

            control.SaveReport();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Attached before the first load so state reports reach IsDbConnected; Window_Unloaded
            // detaches it so App.DataBase no longer holds the window.
            App.DataBase.DbStateChanged += DataBase_DbStateChanged;
            LoadDbData();
            // Setting IsChecked raises Checked, which starts the 60-second timer through
            // chbAutoRefresh_Checked.
            chbAutoRefresh.IsChecked = true;
        }

        private void DataBase_DbStateChanged(bool isConnected)
        {
            IsDbConnected = isConnected;
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            App.DataBase.DbStateChanged -= DataBase_DbStateChanged;
        }


        private void SaveReport()
        {
            // Default file name carries today's date as day_month_year.
            string filename = "events_report_" + DateTime.Now.ToString("dd_MM_yyyy");
            string reportString = GetEventsReportString();
            if (reportString == null)
                return;

            string defaultExt = "csv";
            var dlg = new Microsoft.Win32.SaveFileDialog()
            {
                DefaultExt = defaultExt,
                Filter = String.Format("{1} files (*.{0})|*.{0}", defaultExt, "Excel"),
                FileName = filename,
                FilterIndex = 1
            };
            if (dlg.ShowDialog() == true)
            {
                try
                {
                    // Encoding.UTF8 writes a byte order mark before the text, marking the Cyrillic
                    // header as UTF-8.
                    System.IO.File.WriteAllText(dlg.FileName, reportString, Encoding.UTF8);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Ошибка сохранения файла\r\n" + e.Message, "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private string GetEventsReportString()
        {
            // The culture's list separator, such as a semicolon in many European cultures, lets
            // spreadsheet programs in the same culture split the columns.
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string data = "Дата" + delimiter + "Cобытие\r\n";
            // Each comment is quoted, its own quotes doubled, so a separator inside it stays in one
            // cell. Rows are joined with CRLF, with none after the last; an empty list gives only the
            // header.
            data += string.Join("\r\n", Events.Select(b => b.DateCreated.ToString("dd.MM.yyyy HH:mm:ss") + delimiter + CsvText(b.Comment)).ToArray());

            return data;
        }

        public VisualMode VisMode { get { return _visMode; } set { _visMode = value; OnPropertyChange("VisMode"); } }
        VisualMode _visMode = VisualMode.None;

        private void tcModes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Tab indexes map to VisualMode values in tab order.
                VisMode = (VisualMode)tcModes.SelectedIndex;
            }
            catch
            {
                VisMode = VisualMode.None;
            }
        }

        private async void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's DataContext is the tree node it was opened on.
            var m = (sender as MenuItem).DataContext as Module;
            if (m == null)
                return;

            var frm = new UpdateModuleNameWindow(m);
            if (frm.ShowDialog() != true)
                return;

            // The tree is rebuilt from DB/Devices.xml, so the new name is written there too.
            m.Caption = frm.NewName;
            var path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DB/Devices.xml");
            var devices = SerializeDeserialize.DeserializeObjectFromXML<List<web_DeviceTreeGetResult>>(path);
            // Matched by ID; if the node is not in the file, the name changes in the tree only.
            var device = devices.FirstOrDefault(d => d.ID == m.Id);
            if (device == null)
                return;
            device.Caption = frm.NewName;
            // Rewrites the whole file with the edited list.
            devices.SerializeObjectToXML(path);
        }

        private void chbAutoRefresh_Checked(object sender, RoutedEventArgs e)
        {
            tmrAutoRefresh.Start();
        }

        private void chbAutoRefresh_Unchecked(object sender, RoutedEventArgs e)
        {
            tmrAutoRefresh.Stop();
        }
    }
}
