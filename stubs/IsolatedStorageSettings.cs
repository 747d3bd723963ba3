// Stands in for the Windows Phone 7 platform: the application's settings, kept in its isolated storage.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace System.IO.IsolatedStorage
{
    public class IsolatedStorageSettings
    {
        const string File = "__ApplicationSettings";
        static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        IsolatedStorageSettings()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(File))
                    using (var stream = store.OpenFile(File, FileMode.Open))
                        values = (Dictionary<string, object>)Serializer.ReadObject(stream);
            }
        }

        public static IsolatedStorageSettings ApplicationSettings { get; } = new IsolatedStorageSettings();

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// Only this call writes the file. The phone's own settings are also saved when the app
        /// closes.
        /// </summary>
        public void Save()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.CreateFile(File))
                Serializer.WriteObject(stream, values);
        }
    }
}
