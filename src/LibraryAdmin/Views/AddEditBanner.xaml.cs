using Microsoft.Win32;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace LibraryAdmin.Views
{
    /// <summary>
    /// Логика взаимодействия для AddEditBanner.xaml
    /// </summary>
    public partial class AddEditBanner : Window, INotifyPropertyChanged
    {
        private Banner _banner;

        public Banner Banner
        {
            get { return _banner; }
            set { _banner = value; OnPropertyChange("Banner"); }
        }

        /// <summary>
        /// A null banner means adding, so a new Banner is created and image loading is offered.
        /// When editing, the image cannot be changed. The DataContext is the Banner itself, so
        /// bindings write straight into the passed instance.
        /// </summary>
        public AddEditBanner(Banner b)
        {
            this.Owner = Application.Current.MainWindow;
            this.Title = b == null ? "Добавление баннера" : "Изменение данных";
            InitializeComponent();
            this.Banner = b == null ? new Banner() : b;
            this.btnLoadImage.Visibility = b == null ? Visibility.Visible : Visibility.Collapsed;
            this.DataContext = this.Banner;
        }

        /// <summary>
        /// Saving needs both an image and a start date. Setting DialogResult closes the dialog with
        /// a true result.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.Banner.ImageSource == null)
            {
                MessageBox.Show("Изображение не выбрано", "LibraryAdmin", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (!this.Banner.StartDate.HasValue)
            {
                MessageBox.Show("Не выбрана дата начала", "LibraryAdmin", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this.DialogResult = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChange(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only .png and .jpeg files are offered. The whole file is read into memory and handed to
        /// Banner.LoadImage; the int cast limits the size to 2 GB. The file is opened for reading
        /// only, so a read-only file or one another program reads can be chosen.
        /// </summary>
        private void btnLoadImage_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.DefaultExt = ".png";
            op.Filter = "Png Image (.png)|*.png|JPEG Image (.jpeg)|*.jpeg";
         
            if (op.ShowDialog().Value)
            {
                using (Stream fs = File.OpenRead(op.FileName))
                {
                    BinaryReader br = new BinaryReader(fs);
                    byte[] byteArray = br.ReadBytes((int)(fs.Length));

                    this.Banner.LoadImage(byteArray);
                }
            }
        }
    }
}
