// Stands in for the Windows Phone 7 platform: Silverlight's controls.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
        public bool IsEnabled { get; set; } = true;
        /// <summary>
        /// Click is a public field here, but in Silverlight it is an event.
        /// </summary>
        public EventHandler<RoutedEventArgs> Click;
    }

    public class ProgressBar : FrameworkElement
    {
    }
}
