// Stands in for Microsoft.Xna.Framework.Storage (the Xbox storage device, not part of MonoGame).
// A device is a folder: VIRUS_STORAGE_DIR if set (tests set their own), else the user's data folder.
// Each container is a sub-folder; the async calls complete at once with a set wait handle.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private readonly string root;

        private StorageDevice(string root)
        {
            this.root = root;
        }

        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            string root = Environment.GetEnvironmentVariable("VIRUS_STORAGE_DIR");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Virus");
            return new Completed(new StorageDevice(root), callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((Completed)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return new Completed(new StorageContainer(Directory.CreateDirectory(Path.Combine(root, displayName)).FullName), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((Completed)result).Value;
        }

        private class Completed : IAsyncResult
        {
            public readonly object Value;

            public Completed(object value, AsyncCallback callback, object state)
            {
                Value = value;
                AsyncState = state;
                if (callback != null)
                    callback(this);
            }

            public object AsyncState { get; }
            public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string folder;

        public StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(Path.Combine(folder, file));
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(folder, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return File.Open(Path.Combine(folder, file), mode);
        }

        public void Dispose()
        {
        }
    }
}
