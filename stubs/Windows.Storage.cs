// Stand-in for the Windows Runtime's Windows.Storage, over System.IO.
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Windows.Storage
{
    public enum CreationCollisionOption { ReplaceExisting }
    public enum FileAccessMode { Read = 1, ReadWrite = 3 }
    public class StorageFolder(string path)
    {
        public Task<StorageFile> CreateFileAsync(string name, CreationCollisionOption option) => Task.FromResult(new StorageFile(Path.Combine(path, name), FileMode.Create));
        /// <summary>
        /// In the Windows Runtime a missing file throws here; this stub checks nothing until
        /// OpenAsync, where FileMode.Open throws FileNotFoundException.
        /// </summary>
        public Task<StorageFile> GetFileAsync(string name) => Task.FromResult(new StorageFile(Path.Combine(path, name), FileMode.Open));
    }
    public class StorageFile(string path, FileMode mode)
    {
        public Task<Streams.RandomAccessStream> OpenAsync(FileAccessMode access) => Task.FromResult(new Streams.RandomAccessStream(new FileStream(path, mode, (FileAccess)access, FileShare.None)));
    }
}

namespace Windows.Storage.Streams
{
    public record RandomAccessStream(Stream Stream) : System.IDisposable
    {
        public ulong Size => (ulong)Stream.Length;
        public RandomAccessStream GetOutputStreamAt(ulong position) => GetInputStreamAt(position);
        public RandomAccessStream GetInputStreamAt(ulong position) { Stream.Position = (long)position; return this; }
        public async Task<bool> FlushAsync() { await Stream.FlushAsync(); return true; }
        public void Dispose() => Stream.Dispose();
    }
    public class DataWriter(RandomAccessStream output)
    {
        string text = "";
        public void WriteString(string value) => text += value;
        public Task StoreAsync() => output.Stream.WriteAsync(Encoding.UTF8.GetBytes(text)).AsTask();
    }
    public class DataReader(RandomAccessStream input)
    {
        byte[] loaded;
        public Task LoadAsync(uint count) => input.Stream.ReadExactlyAsync(loaded = new byte[count]).AsTask();
        public string ReadString(uint codeUnitCount) => Encoding.UTF8.GetString(loaded, 0, (int)codeUnitCount);
    }
}
