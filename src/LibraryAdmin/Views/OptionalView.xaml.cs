/*
 * Lists the banners stored in Banners.xml beside the executable and lets the user add, edit and
 * delete them. UpdateData reads the file into the raw banners list and builds the bindable Banners
 * collection from it. Each change edits a copy of that raw list, truncates and rewrites the whole
 * file, and reads it back into banners. It then calls UpdateData, so the grid follows the file.
 * The click handlers read banners, so they rely on UpdateData having loaded it first.
 */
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
using System.Windows.Documents;
using System.Windows.Input;

namespace LibraryAdmin.Views
{
    public class AdditionalAlarmInfo
    {

        public DateTime DateCreated { get; set; }

        public string Place { get; set; }

        public int EasOnCount { get; set; }

        public int EasOffCount { get; set; }

        public int UnknownEasCount { get; set; }



    }
    public partial class OptionalView : UserControl, INotifyPropertyChanged, IView
    {
        private ObservableCollection<Banner> _banners = new ObservableCollection<Banner>();
        private bool _isLoading;


        public ObservableCollection<Banner> Banners
        {
            get { return _banners; }
            set
            {
                _banners = value;
                OnPropertyChanged("Banners");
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
        /// Raw records as last read from or written to Banners.xml; null until UpdateData assigns
        /// it.
        /// </summary>
        List<AlvoVex.lib_Banner> banners;


        public OptionalView()
        {
            InitializeComponent();
            DataContext = this;
        }
       


        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }



       

       

        private async void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            await UpdateData();
        }

        public async Task UpdateData()
        {
            // The collection is cleared before reading. With no catch, a failed read leaves it
            // empty, and the exception passes to the caller after IsLoading is reset. The method
            // contains no await, so it finishes before it returns.
            Banners.Clear();
            IsLoading = true;
            try
            {
                banners = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.lib_Banner>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"));
                foreach (var b in banners)
                {
                    Banner bn = new Banner(b.ID, b.Image.ToArray(), b.StartShowDate, b.EndShowDate);
                    Banners.Add(bn);
                }
            }

            finally { IsLoading = false; }
        }
      

        private async void btnDeleteBanner_Click(object sender, RoutedEventArgs e)
        {

            // The button is expected to carry a Banner as its DataContext; any other sender is
            // ignored.
            Control c = sender as Control;
            if (c == null || !(c.DataContext is Banner))
                return;

            var result = MessageBox.Show("Удалить баннер?", "LibraryAdmin", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.OK)
            {
                // Keeps every entry whose ID differs from the selected banner.
                var temp = banners.Where(b => b.ID != ((Banner)c.DataContext).Id).ToList();
                banners.Clear();
                // Truncate empties the existing file before the filtered list is written, and
                // throws if the file does not exist. The file is then read back so banners matches
                // what was saved.
                File.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"), FileMode.Truncate).Dispose();
                SerializeDeserialize.SerializeObjectToXML(temp, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"));
                banners = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.lib_Banner>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"));

            }
            // Runs after Cancel as well, so the grid is reloaded from the file either way.
            await UpdateData();
        }

        private async void btnAddBanner_Click(object sender, RoutedEventArgs e)
        {
            // The limit of five is checked against the displayed collection, so a sixth banner
            // cannot be added.
            if (Banners.Count >= 5)
            {
                MessageBox.Show("Достигнуто максимальное количество баннеров.\r\nУдалите неиспользуемые, чтобы продолжить", "LibraryAdmin",
                MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            AddEditBanner a = new AddEditBanner(null);
            if (a.ShowDialog() == true)
            {
                // The next ID is one above the highest stored. IDs 1, 2 and 4 give 5, and an empty
                // list gives DefaultIfEmpty's 0 plus 1, that is 1.
                Banner b = a.Banner;
                // A new banner takes the next free ID, so deleting it leaves the others.
                AlvoVex.lib_Banner t = new AlvoVex.lib_Banner() {ID = banners.Select(x => x.ID).DefaultIfEmpty().Max() + 1, StartShowDate = b.StartDate, EndShowDate = b.FinishDate,
                    Image = b._imageData };
                AddUpdateBanner(t);
                await UpdateData();
            }
        }

        /// <summary>
        /// Writes the raw list to Banners.xml, with the given record appended unless already
        /// present, and reloads banners.
        /// </summary>
        private void AddUpdateBanner(AlvoVex.lib_Banner banner)
        {
            // The copy is needed because banners is cleared below, before temp is written.
            var temp = banners.ToList();
            // An edited record taken from banners itself is found here, so it is written in place
            // rather than duplicated.
            if (!temp.Contains(banner))
                temp.Add(banner);
            banners.Clear();
            File.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"), FileMode.Truncate).Dispose();
            SerializeDeserialize.SerializeObjectToXML(temp, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"));
            banners = SerializeDeserialize.DeserializeObjectFromXML<List<AlvoVex.lib_Banner>>(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Banners.xml"));
        }

 

        public async void Refresh()
        {

            await UpdateData();
        }

        public void SaveReport()
        {
            MessageBox.Show("Для данной таблицы отчеты недоступны", "AdminLibrary", MessageBoxButton.OK);
        }

      

        private async void DataGridRow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var row = sender as DataGridRow;
            if (row == null)
                return;

            var item = row.DataContext as Banner;
            if (item == null)
                return;

            // The dates are read back from item once the dialog returns true, so only changes the
            // dialog made on item itself are saved.
            var editWindow = new AddEditBanner(item);
            if (editWindow.ShowDialog() != true)
                return;
            // A banner with no start date is not saved.
            if (item.StartDate == null)
            {
                MessageBox.Show("Не выбрана дата начала", "LibraryAdmin", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;

            }
            // Matches the raw record by ID; if none matches, nothing is written.
            var temp = banners.FirstOrDefault(b => b.ID == item.Id);
            if (temp == null)
                return;
            // Only the two dates are copied, and the stored image is left as it was.
            temp.StartShowDate = item.StartDate;
            temp.EndShowDate = item.FinishDate;
            AddUpdateBanner(temp);
            await UpdateData();
        }

      
    }
}
