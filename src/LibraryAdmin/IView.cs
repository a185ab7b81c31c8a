/*
 * Screen modes, access levels, and the contract each view implements: redraw, save a report, and
 * reload its data asynchronously.
 */
using System.Threading.Tasks;

namespace LibraryAdmin
{
    public enum VisualMode
    {
        None = -1,
        Stat = 0,
        Events = 1,
        Settings = 2,
        Options = 3
    }

    public enum AccessType
    {
        Admin = 0,
        User = 1
    }

    public interface IView
    {
        void Refresh();
        void SaveReport();
        Task UpdateData();
    }
}
