/*
 * Shows daily statistics for one self-service station and exports them as delimited text. The data
 * is read from an XML file beside the executable and filtered to the date range chosen in the main
 * window. The range is copied from MainWindow when the view is created and kept current through
 * the static DateChanged event. A new range shows only after the next UpdateData, which runs on
 * Loaded and on Refresh. The device type decides both which file is read and which report
 * SaveReport builds.
 */
using LibraryAdmin.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using Microsoft.Win32;
using System.Globalization;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для SelfStationStatView.xaml
    /// </summary>
    public partial class SelfStationStatView : UserControl, INotifyPropertyChanged, IView
    {
        int _serialId;

        bool _isLoading;
        /// <summary>
        /// Field initializers run before the constructor, so the view must be created once
        /// Application.Current.MainWindow is a MainWindow. Otherwise the as cast gives null and
        /// reading DateStart throws.
        /// </summary>
        DateTime _start = (Application.Current.MainWindow as MainWindow).DateStart;
        DateTime _end = (Application.Current.MainWindow as MainWindow).DateEnd;


        /// <summary>
        /// Set by the constructor. UpdateData and SaveReport both switch on it, and changing it
        /// later does not reload the data.
        /// </summary>
        DeviceType _deviceType;

        

        /// <summary>
        /// Both lists start empty, so a report made before the first load holds only the header
        /// row.
        /// </summary>
        private List<AlvoVex.web_SelfStationStatGetResult> _selfStat = new List<AlvoVex.web_SelfStationStatGetResult>();
        private List<AlvoVex.web_ReturnStationStatGetResult> _returnStat = new List<AlvoVex.web_ReturnStationStatGetResult>();

        public DeviceType DeviceType
        {
            get { return _deviceType; }
            set
            {
                _deviceType = value;
                OnPropertyChanged("DeviceType");
            }
        }
        
        public List<AlvoVex.web_SelfStationStatGetResult> SelfStat
        {
            get { return _selfStat; }
            set
            {
                _selfStat = value;
                OnPropertyChanged("SelfStat");
            }
        }

        public List<AlvoVex.web_ReturnStationStatGetResult> ReturnStat
        {
            get { return _returnStat; }
            set
            {
                _returnStat = value;
                OnPropertyChanged("ReturnStat");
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
        
        public SelfStationStatView(int serialId, DeviceType deviceType )
        {
            InitializeComponent();
            this._serialId = serialId; 
            this._deviceType = deviceType;
            // The handler is attached to a static event, so each view created adds its own
            // subscription.
            MainWindow.DateChanged += MainWindow_DateChanged;
            this.DataContext = this;
        }

        private void MainWindow_DateChanged(DateTime start, DateTime end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// A self-check station reads SelfStat.xml and a self-return station ReturnStat.xml, each
        /// into its own row type. Assigning a whole new
        /// list raises PropertyChanged, which makes the grid rebind. A plain List does not report
        /// item changes, so replacing it is the only way updates reach the grid. A null result
        /// shows an error box. For any other device type neither list changes.
        /// </summary>
        public async Task UpdateData()
        {
            IsLoading = true;
            try
            {
                switch (_deviceType)
                {
                    case DeviceType.SelfStation:
                        // The ?. carries a null result through Where and ToList, so a null from
                        // the reader yields a null list instead of an exception, which the check
                        // below reports.
                        SelfStat = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.web_SelfStationStatGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelfStat.xml"))
                            ?.Where(r => MainWindow.IsInRange(r.DateCreated, _start, _end)).ToList();

                        if (SelfStat == null)
                        { 
                            MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Hand);
                            
                        }
                        break;
                    case DeviceType.SelfReturnStation:
                        ReturnStat = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.web_ReturnStationStatGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReturnStat.xml"))
                            ?.Where(r => MainWindow.IsInRange(r.DateCreated, _start, _end)).ToList();
                        if (ReturnStat == null)
                        {
                            MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        break;

                }
            }
            catch
            {
                // A file that is missing or unreadable throws: the same error box.
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally { IsLoading = false; }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
          

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The returned Task is not awaited. UpdateData catches its own exceptions and contains
            // no await, so it has finished by the time this returns.
            UpdateData();
        }

        public void Refresh()
        {

            UpdateData();
        }

        public void SaveReport()
        {
            string reportString = null;
            string reportname = "";
            // A device type without a case leaves reportString null, and the method returns before
            // any dialog opens.
            switch (DeviceType)
            {
                case DeviceType.SelfStation:
                    // The suggested name ends with today's date as day, month and four-digit year
                    // joined by underscores.
                    reportname = "self_station_report_" + DateTime.Now.ToString("dd_MM_yyyy"); 
                    reportString = GetSelfStationStatReportString();
                    break;
                case DeviceType.SelfReturnStation:
                    reportname = "return_station_report_" + DateTime.Now.ToString("dd_MM_yyyy");
                    reportString = GetReturnStationStatReportString();
                    break;
            }
            if (reportString == null)
                return;
            string ext = "csv";

            // The filter offers a single entry matching *.csv, and DefaultExt adds .csv when the
            // user types a name without an extension.
            SaveFileDialog dlg = new SaveFileDialog
            {
                DefaultExt = ext,
                Filter = String.Format("{1} files (*.{0})|*.{0}", ext, "Excel"),
                FileName = reportname,
                FilterIndex = 1,
            };

            if (dlg.ShowDialog() == true)
            {
                
                try
                {
                    // Encoding.UTF8 writes a byte-order mark before the text, and an existing file
                    // is overwritten.
                    File.WriteAllText(dlg.FileName, reportString, Encoding.UTF8);
                }

                catch (Exception ex)
                {
                    // A failed write is reported with the exception message and is not rethrown.
                    MessageBox.Show("Ошибка сохранения файла" + "\r\n" + ex.Message , "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        string GetSelfStationStatReportString()
        {
            // The column separator is the current culture's list separator, for example a comma
            // under en-US and a semicolon in many European cultures.
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            // Each row is the date followed by Count30, Count31, Count35 and Count32, in the
            // header's column order. With counts 3, 1, 2 and 4 and a comma separator, a row
            // becomes the date then ",3,1,2,4". Rows are joined by CRLF with no trailing line
            // break, and DateCreated.Value throws for a row without a date.
            return "Дата" + delimiter + "Возвращено книг" + delimiter + "Выдано книг" + delimiter + "Продлено книг" + delimiter + "Сессий читателя" + "\r\n" + string.Join("\r\n", SelfStat.Select(b => string.Format("{0}{1}{2}{3}",b.DateCreated.Value.ToShortDateString(), delimiter, b.Count30, delimiter)
               + string.Format("{0}{1}{2}{3}{4}", b.Count31, delimiter, b.Count35, delimiter, b.Count32)).ToArray());
        }

        string GetReturnStationStatReportString()
        {
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            // Same layout with four columns: the date, CountReturns, CountRenews and
            // CountSessions. Counts 5, 0 and 7 under a semicolon separator give a row ending in
            // ";5;0;7".
            return "Дата" + delimiter + "Возвращено книг" + delimiter + "Продлено книг" + delimiter + "Сессий читателя" + "\r\n" + string.Join("\r\n", ReturnStat.Select(b => string.Format("{0}{1}{2}{3}", b.DateCreated.Value.ToShortDateString(), delimiter, b.CountReturns, delimiter)
               + string.Format("{0}{1}{2}", b.CountRenews, delimiter, b.CountSessions)).ToArray());
        }


    }
}
