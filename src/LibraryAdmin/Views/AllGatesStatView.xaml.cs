/*
 * Shows alarms from every gate for the date range chosen in the main window, and exports them to a
 * CSV report. The range starts as the main window's dates and follows its DateChanged event, but a
 * change only takes effect on the next UpdateData, which runs on load and on Refresh. UpdateData
 * reads the alarm file, filters it, keeps the date column's sort direction, and publishes the list
 * through Alarms, which the grid binds to because the control is its own DataContext. SaveReport
 * builds the CSV text from that same list and writes it where the user picks.
 */
using AlvoVex;
using LibraryAdmin.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для AllGatesStatView.xaml
    /// </summary>
    public partial class AllGatesStatView : UserControl, INotifyPropertyChanged, IView
    {
        /// <summary>
        /// Copied once at construction, so Application.Current.MainWindow must already be a
        /// MainWindow by then; later changes arrive through MainWindow_DateChanged.
        /// </summary>
        private DateTime _start = ((MainWindow)Application.Current.MainWindow).DateStart;
        private DateTime _end = ((MainWindow)Application.Current.MainWindow).DateEnd;

        private bool _isLoading = false;

        /// <summary>
        /// Raises PropertyChanged on every set, so bindings on it update when loading starts and
        /// ends.
        /// </summary>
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

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replaced as a whole by UpdateData; it becomes null if reading the file yields null.
        /// </summary>
        private List<web_GetAlarmsListResult> _alarms = new List<web_GetAlarmsListResult>();

        public List<web_GetAlarmsListResult> Alarms
        {
            get
            {
                return this._alarms;
            }
            set
            {
                this._alarms = value;
                OnPropertyChanged("Alarms");
            }
        }

        /// <summary>
        /// Overwritten from column 0 at the start of every UpdateData, so the initial Ascending
        /// value never decides the order.
        /// </summary>
        private ListSortDirection? _lastDirection = ListSortDirection.Ascending;

        public AllGatesStatView()
        {
            InitializeComponent();
            // Subscribed through the type, so this is a static event and every instance of this
            // view receives each date change.
            MainWindow.DateChanged += MainWindow_DateChanged;
            DataContext = this;
        }

        /// <summary>
        /// Only stores the new range; the grid keeps the old list until UpdateData runs again.
        /// </summary>
        private void MainWindow_DateChanged(DateTime start, DateTime end)
        {
            _start = start;
            _end = end;
        }

        private void OnPropertyChanged(string propertyName)
        {

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Starts UpdateData without awaiting it, so Refresh returns before the list is replaced.
        /// </summary>
        public async void Refresh()
        {
            UpdateData();
        }

        public async Task UpdateData()
        {
            // Column 0's direction is read before Alarms is reassigned, and it is set back once
            // the new list is in place.
            _lastDirection = grdAlarms.Columns[0].SortDirection;
            IsLoading = true;
            try
            {
                // Every gate's alarms from Alarms.xml in the application folder, of the selected
                // dates, the end date included.
                Alarms = SerializeDeserialize.DeserializeObjectFromXML<List<web_GetAlarmsListResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alarms.xml"))
                    ?.Where(a => MainWindow.IsInRange(a.Date, _start, _end)).ToList();
                // Only descending needs work: ascending or no sort keeps the filtered file order.
                // For example, if the arrow pointed down before the reload, the new list is
                // reordered newest first and the arrow is restored to Descending.
                if(_lastDirection==ListSortDirection.Descending)
                {
                    Alarms = Alarms?.OrderByDescending(a => a.Date).ToList();
                }
                grdAlarms.Columns[0].SortDirection = _lastDirection;
            }
            catch (Exception e)
            {
                // A missing or unreadable Alarms.xml keeps the list as it was and says so.
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Cleared on success and on error alike, so the busy state never sticks.
                IsLoading = false;
            }

        }

        public void SaveReport()
        {
            SaveGrid();
        }

        /// <summary>
        /// The suggested name carries today's date, as allgates_alarms_report_dd_MM_yyyy. The
        /// filter formats to "Excel files (*.csv)|*.csv". Nothing is written if the dialog is
        /// cancelled.
        /// </summary>
        private void SaveGrid()
        {
            //сохранение в Excel
            string fileName = "allgates_alarms_report_" + DateTime.Now.ToString("dd_MM_yyyy");
            string output = GetAlarmsListReportString();
            string ext = "csv";
            SaveFileDialog dlg = new SaveFileDialog()
            {
                DefaultExt = ext,
                Filter = String.Format("{1} files (*.{0})|*.{0}", ext, "Excel"),
                FileName = fileName,
                FilterIndex = 1
            };

            if (dlg.ShowDialog() == true)
            {
                try
                {
                    // Encoding.UTF8 writes a byte order mark first, so readers that look for one
                    // decode the Cyrillic headers as UTF-8.
                    File.WriteAllText(dlg.FileName, output, Encoding.UTF8);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Ошибка сохранения файла\r\n" + e.Message, "AdminLibraryServer", MessageBoxButton.OK,
                       MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Builds a header row, then one row per alarm, joined by CRLF. The first field is the
        /// alarm's 1-based position in Alarms, and the second is its date as dd.MM.yyyy HH:mm:ss.
        /// The EAS text is wrapped in quotes here instead of being passed through CsvText.
        /// </summary>
        private string GetAlarmsListReportString()
        {
            // Uses the current culture's list separator, for example a semicolon under Russian
            // settings and a comma under US English. A spreadsheet in the same locale then splits
            // the columns.
            string delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            // The export includes the same extra columns that the grid shows when
            // ShowAdditionalGateStat is set. Text fields are quoted, their own quotes doubled.
            if (App.ShowAdditionalGateStat)
                return
                    "№" + delimiter + "Дата" + delimiter + "Код экземпляра" + delimiter + "Наименование" 
                    + delimiter + "ISIL" + delimiter + "Инв.номер" +delimiter + "Место хранения"+ delimiter + "Противокражный бит" + "\r\n" +
                        String.Join("\r\n",
                            Alarms.Select(
                                b =>
                                String.Format("{0}{1}{2}",
                                    Alarms.IndexOf(b) + 1, delimiter, b.Date.ToString("dd.MM.yyyy HH:mm:ss") + delimiter
                                    + MainWindow.CsvText(b.Code) + delimiter + MainWindow.CsvText(b.BookName) + delimiter + MainWindow.CsvText(b.Isil) + delimiter +
                                    MainWindow.CsvText(b.InvNumber) + delimiter + MainWindow.CsvText(b.Place) + delimiter + "\"" + EasToStringConverter.EasToString(b.Eas) + "\"")
                                ).ToArray());
            else
                return
                "№" + delimiter + "Дата" + delimiter + "Код экземпляра" + delimiter + "Наименование" + "\r\n" +
                           String.Join("\r\n",
                              Alarms.Select(
                                  b =>
                                  String.Format("{0}{1}{2}",
                                      Alarms.IndexOf(b) + 1, delimiter, b.Date.ToString("dd.MM.yyyy HH:mm:ss") + delimiter
                                      + MainWindow.CsvText(b.Code) + delimiter + MainWindow.CsvText(b.BookName))
                                  ).ToArray());
        }

        /// <summary>
        /// Row headers show the 1-based display position, so the row at index 0 is labelled "1".
        /// </summary>
        private void grdAlarms_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }
    }
}
