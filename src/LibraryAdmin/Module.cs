/*
 * Tree node for a device, gate or group, built by MainWindow.LoadDbData and bound to the device
 * tree; changing Caption or DateLastOnline raises a change notification so the tree updates.
 */
using LibraryAdmin.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace LibraryAdmin
{
    public class Module : INotifyPropertyChanged
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        private string _caption;
        public string Caption { get { return _caption; } set { _caption = value; OnPropertyChanged("Caption"); } }
        public ObservableCollection<Module> Modules { get; set; } = new ObservableCollection<Module>(); // inner modules
        public bool IsGate { get; set; }
        public bool IsGateService { get; set; }
        public string Serial { get; set; }
        public int? SerialId { get; set; }
        public DeviceType DeviceType { get; set; }
        private DateTime? _dateLastOnline;
        /// <summary>
        /// Notifies IsOnline only, which is computed from this date.
        /// </summary>
        public DateTime? DateLastOnline { get { return _dateLastOnline; } set { _dateLastOnline = value; OnPropertyChanged("IsOnline"); } }

        public bool? IsOnline
        {
            // Null for root nodes; otherwise true when the last online time is under 60 seconds
            // old, e.g. 59 seconds ago gives true and 60 gives false. The value is re-read only
            // when a change is raised, which happens each time DateLastOnline is set.
            get { return ParentId == null ? (bool?)null : (DateLastOnline != null && (DateTime.Now - DateLastOnline.Value).TotalSeconds < 60); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
