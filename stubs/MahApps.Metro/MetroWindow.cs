// Stand-in for the MahApps.Metro package, which the package registry here does not serve:
// only the members this program calls, written on plain WPF.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// The main window's base: a plain WPF window.
    /// </summary>
    public class MetroWindow : Window
    {
    }
}
