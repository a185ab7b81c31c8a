/*
 * Asks for a new module name, starting from the module's current caption bound through NewName,
 * and closes only when that name is non-empty.
 */
using System;
using System.Windows;

namespace LibraryAdmin.Views
{
    public partial class UpdateModuleNameWindow : Window
    {
        public string NewName { get; set; }

        public UpdateModuleNameWindow(Module module)
        {
            this.Owner = Application.Current.MainWindow;
            InitializeComponent();

            this.NewName = module.Caption;
            this.DataContext = this;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrEmpty(NewName))
            {
                MessageBox.Show("Имя не может быть пустым", "AdminLibraryServer", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Setting DialogResult closes the dialog and makes ShowDialog return true; a name of
            // only spaces passes the check.
            this.DialogResult = true;
        }
    }
}
