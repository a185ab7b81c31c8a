using AlvoVex;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LibraryAdmin
{
    /// <summary>
    /// Логика взаимодействия для LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : Window
    {
        string login { get; set; }
        string password { get; set; }
        public int AccessType { get; set; }

        public LoginWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter in the password box submits exactly like the button.
        /// </summary>
        private void tbPassword_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                btnLogin_Click(this, null);
        }

        /// <summary>
        /// e is null when called from the key handler. The database checks the name and password,
        /// and its row gives the access level. Setting DialogResult closes a window opened with
        /// ShowDialog; a refused login keeps the window open.
        /// </summary>
        async private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            login = tbLogin.Text;
            password = tbPassword.Password;
            var rules = await App.DataBase.CheckLogin(login, password);
            if (rules == null)
            {
                // IsDbOk tells a wrong login from a database that could not be reached.
                MessageBox.Show(App.DataBase.IsDbOk ? "Неверный логин или пароль" : "Ошибка подключения к БД", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            AccessType = rules.AccessType;
            DialogResult = true;
        }
    }
}
