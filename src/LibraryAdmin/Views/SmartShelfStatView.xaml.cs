/*
 * Shows three smart-shelf statistics tables, loaded from XML files beside the executable, and
 * exports the selected one as CSV text. The Loaded handler and Refresh both await UpdateData,
 * which deserializes each list and assigns it to a property whose setter raises PropertyChanged
 * for the bindings, with IsLoading set around the work. Only the shelf statistics are filtered, to
 * the date range taken from the main window at construction and updated through DateChanged.
 * SaveReport picks the report by the selected tab and writes it where the user chooses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace LibraryAdmin.Views
{ 
    public partial class SmartShelfStatView : UserControl, INotifyPropertyChanged, IView
    {
        private Int32 _serialId;
        private Boolean _isLoading;
        /// <summary>
        /// Requires the application's main window to be a MainWindow when this view is constructed;
        /// later changes arrive through MainWindow_DateChanged.
        /// </summary>
        private DateTime _start = (Application.Current.MainWindow as MainWindow).DateStart;
        private DateTime _end = (Application.Current.MainWindow as MainWindow).DateEnd;

        private List<AlvoVex.web_BooksOnlineGetResult> _booksOnShelf = new List<AlvoVex.web_BooksOnlineGetResult>();
        private List<AlvoVex.web_SmartShelfStatGetResult> _shelfStat = new List<AlvoVex.web_SmartShelfStatGetResult>();
        private List<AlvoVex.web_SmartShelfReturnesGetResult> _shelfReturnes = new List<AlvoVex.web_SmartShelfReturnesGetResult>();
        public bool IsLoading { get { return _isLoading; } set { _isLoading = value; OnPropertyChange("IsLoading"); } }

        public List<AlvoVex.web_BooksOnlineGetResult> BooksOnShelf
        {
            get { return _booksOnShelf; }
            set { _booksOnShelf = value; OnPropertyChange("BooksOnShelf"); }
        }

        public List<AlvoVex.web_SmartShelfStatGetResult> ShelfStat
        {
            get { return _shelfStat; }
            set { _shelfStat = value; OnPropertyChange("ShelfStat"); }
        }

        public List<AlvoVex.web_SmartShelfReturnesGetResult> ShelfReturnes
        {
            get { return _shelfReturnes; }
            set { _shelfReturnes = value; OnPropertyChange("ShelfReturnes"); }
        }

        public SmartShelfStatView(Int32 serialId)
        {
            InitializeComponent();
            _serialId = serialId;
            MainWindow.DateChanged += MainWindow_DateChanged;
            this.DataContext = this;
        }

        /// <summary>
        /// Only stores the new range; the statistics already shown are not re-filtered until
        /// UpdateData runs again.
        /// </summary>
        private void MainWindow_DateChanged(DateTime start, DateTime end)
        {
            this._start = start;
            this._end = end;
        }

        /// <summary>
        /// Nothing inside is awaited, so the three files are read in order on the calling thread
        /// and the returned task is already complete.
        /// </summary>
        public async Task UpdateData()
        {
            this.IsLoading = true;

            try
            {
                this.BooksOnShelf = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.web_BooksOnlineGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BooksOnShelf.xml"));
                // The null-conditional keeps a null result null instead of throwing, so the check
                // below covers it; only rows that MainWindow.IsInRange accepts for the current
                // range are kept.
                this.ShelfStat = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.web_SmartShelfStatGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShelfStat.xml"))
                    ?.Where(r => MainWindow.IsInRange(r.DateCreated, this._start, this._end)).ToList();
                this.ShelfReturnes = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.web_SmartShelfReturnesGetResult>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShelfReturnes.xml"));

                // A null list stays assigned, so the view bound to it shows nothing after the
                // error box.
                if (BooksOnShelf == null || ShelfStat == null || ShelfReturnes == null)
                {
                    MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch
            {
                // A file that is missing or unreadable throws: the same error box, the lists that
                // did load stay displayed.
                MessageBox.Show("Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Runs on both the success and error paths, after any modal error box has been
                // closed.
                this.IsLoading = false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChange(string property)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, and each time the
        /// files are re-read.
        /// </summary>
        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            await this.UpdateData();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e) { }

        /// <summary>
        /// Callers through IView cannot await this reload.
        /// </summary>
        public async void Refresh()
        {
            await this.UpdateData();
        }

        public void SaveReport()
        {
            string text = null;
            string defaultFileName = "";
            // Tab index chooses the report: 0 statistics, 1 books on shelf, 2 returns; any other
            // index leaves text null and the method returns before showing a dialog.
            switch (tcStatMode.SelectedIndex)
            {
                case 0:
                    // The default name ends with today's day, month and four-digit year joined by
                    // underscores.
                    defaultFileName = $"shelf_stat_report_{DateTime.Now:dd_MM_yyyy}";
                    text = GetShelfStatReportString();
                    break;
                case 1:
                    defaultFileName = $"books_on_shelf_report_{DateTime.Now:dd_MM_yyyy}";
                    text = GetBooksOnShelfReportString();
                    break;
                case 2:
                    defaultFileName = $"shelf_returnes_report_{DateTime.Now:dd_MM_yyyy}";
                    text = GetShelfReturnesReportString();
                    break;
            }

            if (text == null)
                return;

            // The content is plain delimited text despite the Excel label; DefaultExt adds .csv
            // when the user types a name without an extension.
            var extension = "csv";
            var dlg = new SaveFileDialog
            {
                DefaultExt = extension,
                Filter = $"Excel files (*.{extension})|*.{extension}",
                FileName = defaultFileName,
                FilterIndex = 1
            };

            // ShowDialog returns a nullable bool; cancel gives false and both false and null
            // return here.
            if (dlg.ShowDialog() != true)
                return;

            try
            {
                // The UTF8 encoding object writes a byte order mark before the text.
                File.WriteAllText(dlg.FileName, text, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка сохранения файла\r\n" + ex.Message, "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private string GetBooksOnShelfReportString()
        {
            // The column separator is the current culture's list separator, for example ',' under
            // en-US and ';' in many cultures that use a decimal comma.
            var delimiter = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string text = ("Название" + delimiter + "Код книги" + delimiter + "Взяли раз" + "\r\n");
            // Text fields are quoted, their own quotes doubled, so a separator inside a title stays
            // in one column; counts are left bare. Rows are joined with CRLF, so the last row has no
            // line break and an empty list yields only the header.
            text += String.Join("\r\n", BooksOnShelf.Select(b => $"{MainWindow.CsvText(b.BookName)}{delimiter}{MainWindow.CsvText(b.Code)}{delimiter}{b.Count}").ToArray());
            return text;
        }

        private string GetShelfReturnesReportString()
        {
            var delimiter = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string text = ("Название" + delimiter + "Код книги" + delimiter + "Кол-во возвратов" + "\r\n");
            // Same layout as the books-on-shelf report, with the return count as the bare third
            // column.
            text += String.Join("\r\n", ShelfReturnes.Select(b => $"{MainWindow.CsvText(b.BookName)}{delimiter}{MainWindow.CsvText(b.BookCode)}{delimiter}{b.ReturnesCount}").ToArray());
            return text;
        }

        private string GetShelfStatReportString()
        {
            var delimiter = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            string text = ("Дата" + delimiter + "Возвращено книг" + delimiter + "Взяли с полки" + delimiter + "Вернули на полку" + delimiter + "Сессий читателя" + "\r\n");
            // Dates are written unquoted in the culture's short format, and every row must have a
            // DateCreated; columns follow the header order as Count20, Count24, Count22, Count26,
            // not in numeric order.
            text += String.Join("\r\n", ShelfStat.Select(b => $"{b.DateCreated.Value.ToShortDateString()}{delimiter}{b.Count20}{delimiter}" +
                                                              $"{b.Count24}{delimiter}{b.Count22}{delimiter}{b.Count26}").ToArray());
            return text;
        }
    }
}
