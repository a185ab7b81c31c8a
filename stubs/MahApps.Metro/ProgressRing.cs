// Stand-in for the MahApps.Metro package's progress ring: a running indeterminate progress bar
// that shows only while IsActive is true.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    public class ProgressRing : ProgressBar
    {
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(ProgressRing),
                new PropertyMetadata(false, (d, e) => ((ProgressRing)d).Show((bool)e.NewValue)));

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public ProgressRing()
        {
            Show(false);
        }

        private void Show(bool active)
        {
            IsIndeterminate = active;
            Visibility = active ? Visibility.Visible : Visibility.Hidden;
        }
    }
}
