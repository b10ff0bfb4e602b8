using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Brivalin.Frame.UI.UserControls
{
    // Toolbar toggle that shows Icon when unchecked and CheckedIcon when checked.
    public class ToggleButtonWith2Icon : ToggleButton
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ToggleButtonWith2Icon), new PropertyMetadata(null, (d, e) => ((ToggleButtonWith2Icon)d).UpdateImage()));

        public static readonly DependencyProperty CheckedIconProperty =
            DependencyProperty.Register("CheckedIcon", typeof(ImageSource), typeof(ToggleButtonWith2Icon), new PropertyMetadata(null, (d, e) => ((ToggleButtonWith2Icon)d).UpdateImage()));

        private readonly Image image = new Image();

        public ToggleButtonWith2Icon()
        {
            Content = image;
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public ImageSource CheckedIcon
        {
            get { return (ImageSource)GetValue(CheckedIconProperty); }
            set { SetValue(CheckedIconProperty, value); }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            UpdateImage();
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            UpdateImage();
        }

        private void UpdateImage()
        {
            image.Source = IsChecked == true && CheckedIcon != null ? CheckedIcon : Icon;
        }
    }
}
