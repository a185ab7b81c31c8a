/*
 * A dialog for editing one configuration parameter. The constructor picks an editor kind from the
 * key's name and current value, then shows only the control for that kind. Save writes the edited
 * value back into Parameter.DbParam.KeyValue in the textual form the value already had and closes
 * the dialog with a true result. Cancel closes it without touching the value.
 */
using LibraryAdmin.Enums;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibraryAdmin
{
    /// <summary>
    /// Логика взаимодействия для UpdateConfigWindow.xaml
    /// </summary>
    public partial class UpdateConfigWindow : Window
    {
        public Views.Parameter Parameter { get; set; }

        /// <summary>
        /// Stays Text unless a name rule in the constructor chooses another kind.
        /// </summary>
        public ConfigValueType ValueType { get; set; } = ConfigValueType.Text;

        public UpdateConfigWindow(Views.Parameter param)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();

            // The checks run in order and a later match replaces an earlier kind, so a key whose
            // name contains both COLOR and COUNT ends up Numeric.
            if (param.DbParam.KeyName.ToUpper() == "PRINTERMODE")
            {
                ValueType = ConfigValueType.Enum;
                // A stored value that is not an integer selects the enum member whose value is 0.
                var en = int.TryParse(param.DbParam.KeyValue, out var r) ? r : 0;
                cbPrinterMode.SelectedValue = (PrinterMode)en;
            }
            if (param.DbParam.KeyName.ToUpper().Contains("COLOR"))
            {
                ValueType = ConfigValueType.Color;
            }
            if (param.DbParam.KeyName.ToUpper().Contains("COUNT"))
            {
                ValueType = ConfigValueType.Numeric;
            }            
            // Keys beginning with IS or USE, and EASIGNORE, become Bool only when the value parses
            // as an int or a bool; otherwise the earlier kind, usually Text, stays.
            if (param.DbParam.KeyName.ToUpper().StartsWith("IS") 
                || param.DbParam.KeyName.ToUpper() == "EASIGNORE" 
                || param.DbParam.KeyName.ToUpper().StartsWith("USE"))
            {
                if (int.TryParse(param.DbParam.KeyValue, out var i) 
                    || bool.TryParse(param.DbParam.KeyValue, out var b))
                {
                    ValueType = ConfigValueType.Bool;
                    // int.TryParse runs first, so bool.TryParse runs only when it fails, and i is
                    // then 0. Traced: "True" gives index 1, "False" gives 0, and "1" gives 1
                    // through i.
                    cbBoolValue.SelectedIndex = bool.TryParse(param.DbParam.KeyValue, out var isTrue) && isTrue ? 1 : i;
                }
            }

            // Only the editor of the chosen type is shown.
            tbValue.Visibility = ValueType == ConfigValueType.Bool || ValueType == ConfigValueType.Enum ? Visibility.Collapsed : Visibility.Visible;
            cbBoolValue.Visibility = ValueType == ConfigValueType.Bool ? Visibility.Visible : Visibility.Collapsed;
            cbPrinterMode.Visibility = ValueType == ConfigValueType.Enum ? Visibility.Visible : Visibility.Collapsed;

            Parameter = param;            
            this.DataContext = this;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the dialog and leaves KeyValue as it was.
            DialogResult = false;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            switch (ValueType)
            {
                case ConfigValueType.Text:
                case ConfigValueType.Color:
                case ConfigValueType.Numeric:
                    // The text box content is stored as typed; no number or colour check is made
                    // here.
                    Parameter.DbParam.KeyValue = tbValue.Text;
                    break;
                case ConfigValueType.Bool:
                    // The stored value's current form decides the output. A numeric value becomes
                    // the selected index, "0" or "1". A bool string becomes "True" when index 1 is
                    // chosen and "False" otherwise.
                    if (int.TryParse(Parameter.DbParam.KeyValue, out var i))
                    {
                        Parameter.DbParam.KeyValue = cbBoolValue.SelectedIndex.ToString();
                    }
                    else if (bool.TryParse(Parameter.DbParam.KeyValue, out var b))
                    {
                        Parameter.DbParam.KeyValue = (cbBoolValue.SelectedIndex == 1).ToString();
                    }
                    break;
                case ConfigValueType.Enum:
                    // SelectedValue is cast to int, so the enum is stored as its number, the form
                    // the constructor parses back.
                    Parameter.DbParam.KeyValue = ((int)cbPrinterMode.SelectedValue).ToString();                    
                    break;
            }
            // Setting DialogResult closes a dialog opened with ShowDialog, and ShowDialog then
            // returns true.
            DialogResult = true;
        }
    }
}
