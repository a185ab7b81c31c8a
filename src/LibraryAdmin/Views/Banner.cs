/*
 * Holds one banner's id, display window and picture for binding in WPF views. The constructor
 * stores the raw bytes and hands them to LoadImage, which decodes them into a frozen BitmapImage
 * and assigns ImageSource; that setter raises PropertyChanged so bound images refresh. Two banners
 * count as equal when their ids and both dates match, and the image plays no part.
 */
using LibraryAdmin.Enums;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Imaging;

namespace LibraryAdmin.Views
{
    public class Banner : INotifyPropertyChanged
    {
        /// <summary>
        /// Raw image bytes; OptionalView copies them into the stored record when a banner is added.
        /// </summary>
        public byte[] _imageData;
        public int Id { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        private BitmapImage _imageSource;

        public DateTime? StartDate { get; set; }

        public DateTime? FinishDate { get; set; }

      

        public BitmapImage ImageSource
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                OnPropertyChanged("ImageSource");
            }
        }

       


        /// <summary>
        /// Null or empty data returns at once, leaving the previous bytes and image unchanged. So
        /// does data that is not an image: the bytes are kept only with the image they give.
        /// </summary>
        public void LoadImage(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0) return;
            try
            {
                var image = new BitmapImage();

                using (var mem = new MemoryStream(imageData))
                {
                    mem.Position = 0;
                    image.BeginInit();
                    image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                    // OnLoad decodes the whole stream during EndInit, so the MemoryStream can be
                    // disposed as soon as the using block ends.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = null;
                    image.StreamSource = mem;
                    image.EndInit();
                }
                // Freezing makes the image read-only, and a frozen BitmapImage may be used from
                // threads other than the one that built it.
                image.Freeze();
                ImageSource = image;
                _imageData = imageData;
            }
            catch (Exception ex)
            {

            }
        }

        public Banner(int id, byte[] imagedata,DateTime? start, DateTime? finish)
        {
            Id = id;
            // The bytes are stored here before decoding, so a banner built from data that is not
            // an image keeps those bytes while ImageSource stays null.
            _imageData = imagedata;
            StartDate = start;
            FinishDate = finish;
           
            LoadImage(_imageData);
            
        }

        public Banner() { }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;

            var o = (Banner)obj;
            // Nullable dates compare equal when both are null or both hold the same value.
            if (Id == o.Id && StartDate == o.StartDate && FinishDate == o.FinishDate)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Every banner returns the same hash, so equal banners always hash alike whatever
            // their fields.
            return 34;
        }

        private void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

    }
}
