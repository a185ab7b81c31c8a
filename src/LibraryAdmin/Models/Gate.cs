/*
 * Holds one gate's caption, address and port, and raises PropertyChanged on each set so bound
 * views refresh. IsConnected is computed from the last-online time rather than stored, so setting
 * DateLastOnline announces IsConnected instead of its own name.
 */
using System;
using System.ComponentModel;

namespace LibraryAdmin.Models
{
    public class Gate : INotifyPropertyChanged
    {
        public Int32 DbId { get; set; }

        private string _caption = "";
        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertyChange("Caption");
            }
        }

        private String _ip = "";
        public String Ip
        {
            get { return _ip; }
            set
            {
                _ip = value;
                OnPropertyChange("Ip");
            }
        }

        private Int32 _port = 0;
        public Int32 Port
        {
            get { return _port; }
            set
            {
                _port = value;
                OnPropertyChange("Port");
            }
        }

        private DateTime? _dateLastOnline;
        public DateTime? DateLastOnline 
        {
            get { return _dateLastOnline; }
            set 
            { 
                _dateLastOnline = value;
                OnPropertyChange("IsConnected");
            }
        }


        public bool IsConnected
        {
            get
            {
                if (!DateLastOnline.HasValue)
                    return false;
                // Connected means seen within the last 120 seconds by local time: a value 90 s old
                // gives true, one 121 s old gives false. The class raises a change for this only
                // when DateLastOnline is set, not as time passes.
                return (DateTime.Now - DateLastOnline.Value).TotalSeconds <= 120;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChange(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
