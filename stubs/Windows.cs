// Stands in for the Windows Phone 7 platform: Silverlight's application, elements, XAML loader and message box.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        /// <summary>
        /// A plain field here, raised by whoever invokes it. Silverlight's event is raised by the
        /// runtime for uncaught exceptions.
        /// </summary>
        public EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string file = resourceLocator.OriginalString.Split(";component/")[1];
            using (var stream = component.GetType().Assembly.GetManifestResourceStream(file))
            {
                Build(component, XElement.Load(stream), component);
            }
        }

        static void Build(object target, XElement element, object component)
        {
            Type type = target.GetType();
            foreach (var attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == Xaml + "Name")
                    ((FrameworkElement)component).names[attribute.Value] = target;
                else if (type.GetProperty(name) is { } property)
                    property.SetValue(target, property.PropertyType.IsEnum
                        ? Enum.Parse(property.PropertyType, attribute.Value)
                        : Convert.ChangeType(attribute.Value, property.PropertyType));
                else if (type.GetField(name) is { } handler)
                    handler.SetValue(target, Delegate.Combine((Delegate)handler.GetValue(target),
                        Delegate.CreateDelegate(handler.FieldType, component, attribute.Value)));
            }
            foreach (var child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length == 1)
                {
                    object created = Create(child, component);
                    if (target is Controls.Panel panel)
                        panel.Children.Add((UIElement)created);
                    else
                        type.GetProperty("Content").SetValue(target, created);
                }
                else if (type.GetProperty(parts[1]) is { } property)
                {
                    foreach (var item in child.Elements().Select(e => Create(e, component)))
                    {
                        if (property.GetValue(target) is IList list)
                            list.Add(item);
                        else
                            property.SetValue(target, item);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the type by its bare name among this assembly's types only, ignoring the XML
        /// namespace, and requires exactly one match. Silverlight's loader maps each namespace to
        /// its assemblies.
        /// </summary>
        static object Create(XElement element, object component)
        {
            object created = Activator.CreateInstance(typeof(Application).Assembly.GetTypes()
                .Single(t => t.Name == element.Name.LocalName));
            Build(created, element, component);
            return created;
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exception, bool handled)
        {
            ExceptionObject = exception;
            Handled = handled;
        }

        public Exception ExceptionObject { get; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement
    {
        public double Opacity { get; set; } = 1;
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        public EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name)
        {
            return names.GetValueOrDefault(name);
        }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    public static class MessageBox
    {
        /// <summary>
        /// Prints the caption, then the text, and reads a line instead of showing a dialog. Only
        /// the line OK gives OK; any other line, or end of input, gives Cancel, whatever buttons
        /// were asked for.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine(caption);
            Console.WriteLine(messageBoxText);
            return Console.ReadLine() == "OK" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}
