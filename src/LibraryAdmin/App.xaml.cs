using System;
using System.Windows;

namespace LibraryAdmin
{
    /// <summary>
    /// Логика взаимодействия для App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static Db.DbWorker DataBase;

        public static bool ShowAdditionalGateStat = false;

        public static bool IsAdmin = false;

        private static string conStr = "";

        private Inventory.Settings.SettingsHolder settings;        
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The path is relative to the working directory.
            settings = new Inventory.Settings.SettingsHolder(new Inventory.Settings.FileSettings("settings.xml"));

            // A missing key gets this default in the holder. Update is not called here, so the
            // default is not written to the file. The default holds no password: the file's
            // ConnectionString carries the credentials.
            conStr = settings.Get("ConnectionString",
                "Data Source=gate-server.example,1433;Initial Catalog=TelriRia_Library;Persist Security Info=True;User ID=sa;MultipleActiveResultSets=True");

            // Only the exact lowercase "true" enables it.
            ShowAdditionalGateStat = settings.Get("ShowAdditionalGateStat", "true") == "true";

            DataBase = new Db.DbWorker(conStr);
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marks the exception handled so the application keeps running. Only the message is
            // logged, without the stack trace.
            e.Handled = true;
            System.IO.File.AppendAllText("error_log.txt", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "\t" + e.Exception?.Message + Environment.NewLine);
        }
    }
}
