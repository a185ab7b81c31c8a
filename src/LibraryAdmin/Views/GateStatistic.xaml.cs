/*
 * Shows statistics for one gate as entry/exit counters, alarm counts or both combined, in a chart,
 * a table or a detailed alarm list, and exports them as CSV or as an image. UpdateData reads the
 * gate's alarm records from Alarms.xml and its counter records from GateStat.xml, filtered to the
 * main window's date range. LoadCounters, LoadAlarms, LoadComplexStat and LoadAdditionalAlarms
 * then sum them into an unbroken run of periods. The period size comes from CountersMode, which
 * MainWindow_DateChanged picks from the range length. Every collection is a property that raises
 * PropertyChanged so the XAML bindings refresh after each load.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LibraryAdmin.Converters;
using Microsoft.Win32;
using System.Windows.Media.Imaging;
using System.Text;
using System.Globalization;
using AlvoVex;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для GateStatistic.xaml
    /// </summary>
    public partial class GateStatistic : UserControl, INotifyPropertyChanged, IView
    {
        #region private fields
        private GateStatMode _statMode;
        private GateStatVisualMode _visualMode;
        private ChartMode _countersMode;
        /// <summary>
        /// Both dates are copied from the main window when the control is built, so
        /// Application.Current.MainWindow must already be a MainWindow; otherwise the as-cast
        /// yields null and the member access throws.
        /// </summary>
        private DateTime _start = (Application.Current.MainWindow as MainWindow).DateStart;
        private DateTime _end = (Application.Current.MainWindow as MainWindow).DateEnd;
        private int _gateId;
        private bool _isLoading;
        private bool _isDateChanged = true;

        /// <summary>
        /// Period totals of alarms, one entry per period from GenDates, filled from AlarmsDetails
        /// by LoadAlarms.
        /// </summary>
        private List<web_GateAlarmsGetResult> _alarms = new List<web_GateAlarmsGetResult>();
        private List<web_GateStatGetResult> _counters = new List<web_GateStatGetResult>();
        /// <summary>
        /// Raw alarm records for this gate and date range; the alarm totals, per-place totals and
        /// the alarm list report are all built from it.
        /// </summary>
        private List<web_GetAlarmsListResult> _alarmsDetails = new List<web_GetAlarmsListResult>();
        private List<web_GetComplexGateStatResult> _complexStat = new List<web_GetComplexGateStatResult>();
        /// <summary>
        /// One row per storage place per period, with alarm counts split by the Eas value.
        /// </summary>
        private List<AdditionalAlarmInfo> _additionalAlarms = new List<AdditionalAlarmInfo>();
        /// <summary>
        /// Sort direction of the first alarm-list column, saved before reloading and put back
        /// afterwards.
        /// </summary>
        private ListSortDirection? _lastDirection = ListSortDirection.Ascending;
        #endregion
        #region events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region properties
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged();
            }
        }

        public List<web_GateAlarmsGetResult> Alarms
        {
            get { return _alarms; }
            set
            {
                _alarms = value;
                OnPropertyChanged();
            }
        }

        public List<web_GetAlarmsListResult> AlarmsDetails
        {
            get { return _alarmsDetails; }
            set
            {
                _alarmsDetails = value;
                OnPropertyChanged();
            }
        }

        public List<web_GateStatGetResult> Counters
        {
            get { return _counters; }
            set
            {
                _counters = value;
                OnPropertyChanged();
            }
        }

        public List<web_GetComplexGateStatResult> ComplexStat
        {
            get { return _complexStat; }
            set
            {
                _complexStat = value;
                OnPropertyChanged();
            }
        }

        public List<AdditionalAlarmInfo> AdditionalAlarms
        {
            get { return _additionalAlarms; }
            set
            {
                _additionalAlarms = value;
                OnPropertyChanged();
            }
        }

        public GateStatMode StatMode {
            get { return _statMode; }
            set
            {
                _statMode = value;
                OnPropertyChanged();
            }
        }

        public GateStatVisualMode StatVisualMode
        {
            get { return _visualMode; }
            set
            {
                _visualMode = value;
                OnPropertyChanged();
            }
        }

        public ChartMode CountersMode
        {
            get { return _countersMode; }
            set
            {
                _countersMode = value;
                OnPropertyChanged();
                // The mode is also copied to DateToStringValue.ChartMode, so anything reading that
                // member sees the mode most recently set by any instance.
                DateToStringValue.ChartMode = value;
            }
        }
        #endregion

        #region constructor
        public GateStatistic(int gateId)
        {
            InitializeComponent();
            // The id passed in is negated and divided by 1000 with integer division, which
            // truncates toward zero: 5000 gives -5, and 5999 gives -5 as well.
            _gateId = -gateId / 1000;

            // The handler only stores the new range and picks CountersMode; the data is reloaded
            // only when UpdateData is called.
            MainWindow.DateChanged += MainWindow_DateChanged;

            // App.ShowAdditionalGateStat chooses between the plain alarms grid and the per-place
            // grid, and shows the inventory, ISIL and place columns only in the per-place layout.
            grdAlarms.Visibility = App.ShowAdditionalGateStat ? Visibility.Collapsed : Visibility.Visible;
            grdAdditionalAlarms.Visibility = !App.ShowAdditionalGateStat ? Visibility.Collapsed : Visibility.Visible;
            clmnInvNumber.Visibility = !App.ShowAdditionalGateStat ? Visibility.Collapsed : Visibility.Visible;
            clmnIsil.Visibility = !App.ShowAdditionalGateStat ? Visibility.Collapsed : Visibility.Visible;
            clmnPlace.Visibility = !App.ShowAdditionalGateStat ? Visibility.Collapsed : Visibility.Visible;

            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Picks the period size from the range length. Start and end on the same date gives Hours;
        /// up to 30 days gives Day; up to 365 days gives Month; anything longer gives Year.
        /// TotalDays uses full timestamps, so a range of 30 days and one hour already gives Month.
        /// </summary>
        private void MainWindow_DateChanged(DateTime start, DateTime end)
        {
            // Only the date parts are compared, so a change of time within the same days leaves
            // this false.
            _isDateChanged = _start.Date != start.Date || _end.Date != end.Date;

            _start = start;
            _end = end;

            // A reversed range sets Error, and every loader then returns empty lists.
            if (_end < _start)
            {
                CountersMode = ChartMode.Error;
                return;
            }

            if ((_end - _start).TotalDays <= 30)
            {
                CountersMode = _start.Date == _end.Date ? ChartMode.Hours : ChartMode.Day;
                return;
            }

            if ((_end - _start).TotalDays > 30 && (_end - _start).TotalDays <= 365)
            {
                CountersMode = ChartMode.Month;
                return;
            }


            CountersMode = ChartMode.Year;
        }

        /// <summary>
        /// Reads GateStat.xml on every call, keeps this gate's records in range and groups them by
        /// period start. It then emits one entry per period from GenDates, with zeros for empty
        /// periods so the chart has no gaps.
        /// </summary>
        private async Task LoadCounters()
        {
            if (CountersMode == ChartMode.Error)
            {
                Counters = new List<web_GateStatGetResult>();
                return;
            }

            var groupper = getGroupper(CountersMode);

            // The end is pushed to 23:59:59.999 of the end date so the last day's periods are
            // generated. In Hours mode one day gives 24 periods, 00:00 to 23:00.
            var dates = GenDates(_start.Date, _end.Date.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999), CountersMode, groupper);
            // Each bucket sums the gate's entries and exits of the selected dates that fall in it.
            var stat = SerializeDeserialize.DeserializeObjectFromXML<List<web_GateStatGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GateStat.xml"))
                .Where(s => s.GateID == _gateId && MainWindow.IsInRange(s.Date, _start, _end)).GroupBy(s => groupper(s.Date.Value)).ToDictionary(s => s.Key);
            // The lookups match because the dictionary keys and the GenDates values come from the
            // same groupper, so both are exact period starts.
            Counters = dates.Select(d => new web_GateStatGetResult
            {
                Date = d,
                ValueIn = stat.ContainsKey(d) ? stat[d].Sum(s => s.ValueIn) : 0,
                ValueOut = stat.ContainsKey(d) ? stat[d].Sum(s => s.ValueOut) : 0
            }).ToList();
        }

        private async Task LoadAlarms()
        {
            if (CountersMode == ChartMode.Error)
            {
                Alarms = new List<web_GateAlarmsGetResult>();
                return;
            }

            var groupper = getGroupper(CountersMode);

            // Groups the already filtered alarm records by period start; each dictionary value is
            // a one-element list holding that period's record count.
            var alarms = AlarmsDetails?.GroupBy(r => groupper(r.Date)).ToDictionary(r => r.Key, r => new List<web_GateAlarmsGetResult>() {
                new web_GateAlarmsGetResult { Count = r.Count(), Date = r.Key }});

            var dates = GenDates(_start.Date, _end.Date.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999), CountersMode, groupper);
            // Walks every generated period, so periods with no alarms still appear, and their
            // Count is left at its default.
            Alarms = dates.Select(d =>
            {
                var tmp = new web_GateAlarmsGetResult { Date = d };
                if (alarms.ContainsKey(d))
                {
                    tmp.Count = alarms[d].Sum(c => c.Count);
                }
                return tmp;
            }).ToList();
        }

        private void LoadAdditionalAlarms()
        {
            // The list is replaced before the Error check, so an invalid range leaves it empty
            // instead of stale.
            AdditionalAlarms = new List<AdditionalAlarmInfo>();
            if (CountersMode == ChartMode.Error)
            {
                return;
            }
            // Places are taken in order of first appearance. Each place gets a full run of
            // periods, so 2 places over 3 days give 6 rows.
            var places = AlarmsDetails.Select(d => d.Place).Distinct().ToList();

            var groupper = getGroupper(CountersMode);
            var dates = GenDates(_start.Date, _end.Date.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(999), CountersMode, groupper);
            foreach (var place in places)
            {
                var alarms = AlarmsDetails?.Where(a => a.Place == place).GroupBy(r => groupper(r.Date)).ToDictionary(r => r.Key, r => r.ToList());
                var listTemp = dates.Select(d =>
                {
                    var tmp = new AdditionalAlarmInfo
                    {
                        DateCreated = d,
                        Place = place
                    };
                    if (alarms.ContainsKey(d))
                    {
                        // Only Eas values 0, 1 and -1 are counted; a record with any other value
                        // adds to none of the three counts.
                        tmp.EasOffCount = alarms[d].Count(c => c.Eas == 0);
                        tmp.EasOnCount = alarms[d].Count(c => c.Eas == 1);
                        tmp.UnknownEasCount = alarms[d].Count(c => c.Eas == -1);
                    }
                    return tmp;
                }).ToList();
                // AddRange changes the list in place without raising PropertyChanged; the
                // assignment below raises it once the list is complete.
                AdditionalAlarms.AddRange(listTemp);
            }
            // OrderBy is stable, so rows that share a date keep the place order set above.
            AdditionalAlarms = AdditionalAlarms.OrderBy(a => a.DateCreated).ToList();
        }

        /// <summary>
        /// Returns a function that cuts a timestamp down to the start of its period: 14:37 on 5
        /// March becomes 14:00 in Hours mode, 5 March in Day mode, 1 March in Month mode and 1
        /// January in Year mode. Error throws, so callers return before reaching here in that mode.
        /// </summary>
        private Func<DateTime, DateTime> getGroupper(ChartMode countersMode)
        {
            switch (countersMode)
            {
                case ChartMode.Hours:
                    return (DateTime d) => (new DateTime(d.Year, d.Month, d.Day, d.Hour, 0, 0));
                case ChartMode.Day:
                    return (DateTime d) => (new DateTime(d.Year, d.Month, d.Day));
                case ChartMode.Month:
                    return (DateTime d) => (new DateTime(d.Year, d.Month, 1));
                case ChartMode.Year:
                    return (DateTime d) => (new DateTime(d.Year, 1, 1));
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Steps from the period containing start by one period at a time while the value is not
        /// past end. With Month mode, 15 January to 10 March 23:59 gives 1 January, 1 February and
        /// 1 March. The switch reads the CountersMode property, and any mode it does not list
        /// returns an empty list.
        /// </summary>
        List<DateTime> GenDates(DateTime start, DateTime end, ChartMode countersMode, Func<DateTime, DateTime> grp)
        {
            var res = new List<DateTime>();
            switch (CountersMode)
            {
                case ChartMode.Hours:
                    for (var d = grp(start); d <= end; d = d.AddHours(1))
                        res.Add(d);
                    return res;
                case ChartMode.Day:
                    for (var d = grp(start); d <= end; d = d.AddDays(1))
                        res.Add(d);
                    return res;
                case ChartMode.Month:
                    for (var d = grp(start); d <= end; d = d.AddMonths(1))
                        res.Add(d);
                    return res;
                case ChartMode.Year:
                    for (var d = grp(start); d <= end; d = d.AddYears(1))
                        res.Add(d);
                    return res;
            }
            return res;
        }

        /// <summary>
        /// Pairs each alarm period with the counter entry of the same date, so LoadCounters and
        /// LoadAlarms must run first. Both come from the same GenDates run, so every key is present
        /// and unique. A missing key would throw, and UpdateData's catch would report it.
        /// </summary>
        private void LoadComplexStat()
        {
            var counts = Counters.ToDictionary(c => c.Date);
            ComplexStat = Alarms.Select(a =>
            {
                var count = counts[a.Date];
                return new web_GetComplexGateStatResult
                {
                    Date = a.Date,
                    AlarmsCount = a.Count,
                    In = count.ValueIn,
                    Out = count.ValueOut,
                };
            }).ToList();
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Changing the statistic kind while the details list is shown switches the view back
            // to the table.
            StatMode = rbAlarms.IsChecked.Value ? GateStatMode.Alarms : rbCounters.IsChecked.Value ? GateStatMode.Counters : GateStatMode.Complex;
            if (StatVisualMode == GateStatVisualMode.Details)
            {
                rbDetails.IsChecked = false;
                rbTable.IsChecked = true;
            }
        }

        public async Task UpdateData()
        {
            // Replacing AlarmsDetails resets the grid's sorting, so the first column's direction
            // is saved here. If it was descending, the new data is reordered to match before the
            // direction is restored.
            _lastDirection = grdAlarmsInfo.Columns[0].SortDirection;
            IsLoading = true;
            try
            {
                // The gate's alarms of the selected dates, the end date included.
                AlarmsDetails = SerializeDeserialize.DeserializeObjectFromXML<List<web_GetAlarmsListResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alarms.xml"))
                    .Where(a => a.GateID == _gateId && MainWindow.IsInRange(a.Date, _start, _end)).ToList();
                if (_lastDirection == ListSortDirection.Descending)
                {
                    AlarmsDetails = AlarmsDetails?.OrderByDescending(a => a.Date).ToList();
                }
                grdAlarmsInfo.Columns[0].SortDirection = _lastDirection;
                await LoadCounters();
                await LoadAlarms();
                LoadComplexStat();
                LoadAdditionalAlarms();
            }
            catch
            {
                // Any failure in reading, filtering or building the statistics is reported with
                // this one message. IsLoading is still cleared below because the exception is
                // swallowed.
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            IsLoading = false;

        }

        private void rbChart_Checked(object sender, RoutedEventArgs e)
        {
            // The view mode follows whichever of the three radio buttons is checked, with Details
            // as the fallback.
            StatVisualMode = rbChart.IsChecked.Value ? GateStatVisualMode.Chart : rbTable.IsChecked.Value ? GateStatVisualMode.Table : GateStatVisualMode.Details;
        }
        #endregion
        #region event handlers
        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region public methods
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Recomputes CountersMode from the stored range before the first load, so the period
            // size matches the dates taken from the main window.
            MainWindow_DateChanged(_start, _end);
            await UpdateData();
        }

        public async void Reload(int gateId)
        {
            // Applies the same id conversion as the constructor, then reloads everything for the
            // new gate.
            _gateId = -gateId / 1000;
            await UpdateData();
        }

        public async void Refresh()
        {
            await UpdateData();
        }

        public void SaveReport()
        {
            // Chart mode saves an image; Table and Details both save CSV, and SaveGrid tells them
            // apart itself.
            switch (StatVisualMode)
            {
                case GateStatVisualMode.Chart:
                    SaveChart();
                    break;
                case GateStatVisualMode.Details:
                case GateStatVisualMode.Table:
                    SaveGrid();
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void SaveGrid()
        {
            string report = null;
            string fileName = "";
            // In Alarms mode, Table exports the period totals and Details exports the raw alarm
            // list. Counters and Complex export the same CSV in either grid view.
            switch (StatMode)
            {
                case GateStatMode.Alarms:
                    if (StatVisualMode == GateStatVisualMode.Table)
                    {
                        fileName = "alarms_report_" + DateTime.Now.ToString("dd_MM_yyyy");
                        report = GetAlarmsStatReportString();
                    }
                    else
                    {
                        fileName = "alarms_list_report_" + DateTime.Now.ToString("dd_MM_yyyy");
                        report = GetAlarmsListReportString();
                    }
                    break;
                case GateStatMode.Counters:
                    fileName = "in_out_report_" + DateTime.Now.ToString("dd_MM_yyyy");
                    report = GetCountersStatReportString();
                    break;
                case GateStatMode.Complex:
                    fileName = "gate_stat_report_" + DateTime.Now.ToString("dd_MM_yyyy");
                    report = GetComplexStatReportString();
                    break;
            }
            // The report stays null only when StatMode matches none of the three cases; then no
            // dialog is shown.
            if (report == null)
                return;
            var ext = "csv";
            SaveFileDialog dlg = new SaveFileDialog
            {
                DefaultExt = ext,
                Filter = $"Excel files (*.{ext})|*.{ext}",
                FileName = fileName,
                FilterIndex = 1,
            };

            // Show save file dialog box
            var result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                try
                {
                    // Write errors such as a locked file are shown to the user instead of being
                    // thrown.
                    File.WriteAllText(dlg.FileName, report, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка сохранения файла\r\n" + ex.Message, "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

        }

        private void SaveChart()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = ".bmp";
            saveFileDialog.FileName = "report_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");
            saveFileDialog.Filter = "Bitmap Image (.bmp)|*.bmp" +
                        "|Gif Image (.gif)|*.gif" +
                        "|JPEG Image (.jpeg)|*.jpeg" +
                        "|Png Image (.png)|*.png" +
                        "|Tiff Image (.tiff)|*.tiff" +
                        "|Wmp Image (.wdp)|*.wdp";
            if (saveFileDialog.ShowDialog().Value)
            {
                using (var fs = saveFileDialog.OpenFile())
                {
                    // FilterIndex counts from 1, in the order the filter string lists the formats,
                    // so each case pairs with the same entry.
                    BitmapEncoder encoder = new BmpBitmapEncoder();
                    // FilterIndex counts from 1, in the order of the filter.
                    switch (saveFileDialog.FilterIndex)
                    {
                        case 1:
                            encoder = new BmpBitmapEncoder();
                            break;
                        case 2:
                            encoder = new GifBitmapEncoder();
                            break;
                        case 3:
                            encoder = new JpegBitmapEncoder();
                            break;
                        case 4:
                            encoder = new PngBitmapEncoder();
                            break;
                        case 5:
                            encoder = new TiffBitmapEncoder();
                            break;
                        case 6:
                            encoder = new WmpBitmapEncoder();
                            break;
                        default:
                            return;
                    }
                    // Drawn at (0,0) through a brush: rendering tcGrids itself would keep its offset
                    // in the parent grid.
                    var visual = new DrawingVisual();
                    using (var context = visual.RenderOpen())
                        context.DrawRectangle(new VisualBrush(tcGrids), null, new Rect(0, 0, tcGrids.ActualWidth, tcGrids.ActualHeight));
                    // The bitmap is 96 DPI and sized to the element's current layout size, so the
                    // image matches what is on screen in device-independent pixels.
                    var bitmap = new RenderTargetBitmap((int)tcGrids.ActualWidth, (int)tcGrids.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                    bitmap.Render(visual);
                    encoder.Frames.Add(BitmapFrame.Create(bitmap));
                    encoder.Save(fs);
                }
            }
        }

        private string GetAlarmsStatReportString()
        {
            // Columns are split by the current culture's list separator, for example ";" in the
            // Russian culture and "," in en-US, so spreadsheet programs under that culture split
            // the file as intended.
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var dateFormat = GetDateFormat();
            if (!App.ShowAdditionalGateStat)
            {
                // The row number is the item's position in the list plus one; the date uses the
                // format of the current period size.
                return "№" + delimiter + "Дата" + delimiter + "Срабатываний ПКС\r\n" + string.Join("\r\n", Alarms.Select(b =>
                    $"{Alarms.IndexOf(b) + 1}{delimiter}{b.Date.Value.ToString(dateFormat)}{delimiter}{b.Count}").ToArray());
            }
            // Place is wrapped in quotes, its own quotes doubled, so a delimiter inside it stays in
            // one cell.
            return "№" + delimiter + "Дата" + delimiter + "Место хранения" + delimiter + "Актив. бит" + delimiter + "Деактив. бит" + delimiter + "Неопознанных\r\n" + string.Join("\r\n", AdditionalAlarms.Select(b =>
                $"{AdditionalAlarms.IndexOf(b) + 1}{delimiter}{b.DateCreated.ToString(dateFormat)}{delimiter}" +
                $"{MainWindow.CsvText(b.Place)}{delimiter}{b.EasOnCount}{delimiter}{b.EasOffCount}{delimiter}{b.UnknownEasCount}").ToArray());
        }

        private string GetCountersStatReportString()
        {
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var dateFormat = GetDateFormat();
            return "№" + delimiter + "Дата" + delimiter + "Вход" + delimiter + "Выход\r\n" + string.Join("\r\n", Counters.Select(b =>
                $"{Counters.IndexOf(b) + 1}{delimiter}{b.Date.Value.ToString(dateFormat)}" +
                $"{delimiter}{b.ValueIn}{delimiter}{b.ValueOut}").ToArray());
        }

        /// <summary>
        /// Each row is one alarm record with its full timestamp, in the current order of
        /// AlarmsDetails, so a descending sort set on reload is kept in the file.
        /// </summary>
        private string GetAlarmsListReportString()
        {
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            if (!App.ShowAdditionalGateStat)
            {
                return "№" + delimiter + "Дата" + delimiter + "Код экземпляра" + delimiter + "Наименование\r\n" + string.Join("\r\n", AlarmsDetails.Select(b =>
                    $"{AlarmsDetails.IndexOf(b) + 1}{delimiter}{b.Date.ToString("dd.MM.yyyy HH:mm:ss")}{delimiter}" +
                        $"{MainWindow.CsvText(b.Code)}{delimiter}{MainWindow.CsvText(b.BookName)}").ToArray());
            }
            // The additional layout adds ISIL, inventory number, place and the Eas bit as text,
            // quoted so a delimiter inside it stays in one cell.
            return "№" + delimiter + "Дата" + delimiter + "Код экземпляра" + delimiter + "Наименование" + delimiter +
                "ISIL" + delimiter + "Инв.номер" + delimiter + "Место хранения" + delimiter + "Противокражный бит\r\n" + string.Join("\r\n", AlarmsDetails.Select(b =>
                    $"{AlarmsDetails.IndexOf(b) + 1}{delimiter}{b.Date.ToString("dd.MM.yyyy HH:mm:ss")}{delimiter}" +
                        $"{MainWindow.CsvText(b.Code)}{delimiter}{MainWindow.CsvText(b.BookName)}{delimiter}{MainWindow.CsvText(b.Isil)}{delimiter}" +
                        $"{MainWindow.CsvText(b.InvNumber)}{delimiter}{MainWindow.CsvText(b.Place)}{delimiter}\"{EasToStringConverter.EasToString(b.Eas)}\"").ToArray());

        }

        /// <summary>
        /// One row per period, with the alarm count and the entries and exits for the same period.
        /// </summary>
        private string GetComplexStatReportString()
        {
            var delimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var dateFormat = GetDateFormat();
            return "№" + delimiter + "Дата" + delimiter + "Срабатываний ПКС" + delimiter + "Вход" + delimiter + "Выход\r\n" + string.Join("\r\n", ComplexStat.Select(b =>
                $"{ComplexStat.IndexOf(b) + 1}{delimiter}{b.Date.Value.ToString(dateFormat)}" +
                $"{delimiter}{b.AlarmsCount}{delimiter}{b.In}{delimiter}{b.Out}").ToArray());
        }

        /// <summary>
        /// Chooses a date format for the report that shows only what separates periods of the
        /// current size. Hours gives "14:00", Day gives "05.03", Month gives the abbreviated month
        /// name in the current culture plus the year, and Year gives the year alone.
        /// </summary>
        private string GetDateFormat()
        {
            switch (CountersMode)
            {
                case ChartMode.Day:
                    return "dd.MM";
                case ChartMode.Error:
                    return "";
                case ChartMode.Hours:
                    return "HH:00";
                case ChartMode.Month:
                    return "MMM.yyyy";
                case ChartMode.Year:
                    return "yyyy";
                default:
                    return "dd.MM.yyyy";
            }
        }

        private void grdAlarmsInfo_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers count from 1, from the row's position in the grid.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }
    }
}
