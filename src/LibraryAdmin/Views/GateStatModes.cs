/*
 * Enums for the gate statistics view: chart time scale, which statistic is shown, and how it is
 * shown; ModesToTabIndexConverter maps the last two to tabs.
 */
using System.Windows;
using System.Windows.Controls;

namespace LibraryAdmin.Views
{
    public enum ChartMode
    {
        Hours = 0,
        Day = 1,
        Month = 2,
        Year = 3,
        Error = 4
    }

    public enum GateStatMode
    {
        Alarms = 0,
        Counters = 1,
        Complex = 2
    }

    public enum GateStatVisualMode
    {
        Chart = 0,
        Table = 1,
        Details = 2
    }
}
