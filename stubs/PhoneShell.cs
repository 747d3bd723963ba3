// Stands in for the Windows Phone 7 platform: the application service and the application bar.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        /// <summary>
        /// These are plain fields that callers invoke. The phone's service raises these lifecycle
        /// events itself as the app starts and stops.
        /// </summary>
        public EventHandler<LaunchingEventArgs> Launching;
        public EventHandler<ActivatedEventArgs> Activated;
        public EventHandler<DeactivatedEventArgs> Deactivated;
        public EventHandler<ClosingEventArgs> Closing;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ApplicationBar
    {
        public IList MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }
        public EventHandler Click;
    }
}
