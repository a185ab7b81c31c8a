// Stand-in for the FontAwesome.WPF package, which the package registry here does not serve:
// a text mark for the icon that turns round while Spin is true.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace FontAwesome.WPF
{
    /// <summary>
    /// The text is this one fixed character whatever Icon holds, unlike FontAwesome.WPF, which
    /// shows the glyph of the chosen icon.
    /// </summary>
    public enum IconKind
    {
        Spinner
    }

    public class FontAwesome : TextBlock
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(IconKind), typeof(FontAwesome),
                new PropertyMetadata(IconKind.Spinner));

        public static readonly DependencyProperty SpinProperty =
            DependencyProperty.Register("Spin", typeof(bool), typeof(FontAwesome),
                new PropertyMetadata(false, (d, e) => ((FontAwesome)d).Turn((bool)e.NewValue)));

        public IconKind Icon
        {
            get { return (IconKind)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public bool Spin
        {
            get { return (bool)GetValue(SpinProperty); }
            set { SetValue(SpinProperty, value); }
        }

        private readonly RotateTransform rotation = new RotateTransform();

        public FontAwesome()
        {
            Text = "\u25CC";
            RenderTransformOrigin = new Point(0.5, 0.5);
            RenderTransform = rotation;
        }

        private void Turn(bool spin)
        {
            var turn = spin ? new DoubleAnimation(0, 360, TimeSpan.FromSeconds(1)) { RepeatBehavior = RepeatBehavior.Forever } : null;
            rotation.BeginAnimation(RotateTransform.AngleProperty, turn);
        }
    }
}
