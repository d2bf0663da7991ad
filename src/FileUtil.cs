/*
 * Writes a string to a named file in a storage folder and reads a whole file back as a string. Any
 * existing file with that name is replaced. DataWriter and DataReader both default to UTF-8, so
 * the text round-trips.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;


namespace VSMWinRT.Core
{
    public class FileUtil
    {
        public static async Task<bool> WriteToFile(StorageFolder folder, String fileName, String content){
            bool success = false;
            // ReplaceExisting swaps out an earlier file of the same name, so shorter content
            // leaves no old bytes behind.
            var file = await folder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            using var stream = await file.OpenAsync(FileAccessMode.ReadWrite);
            using var outputStream = stream.GetOutputStreamAt(0);
            DataWriter dataWriter = new DataWriter(outputStream);
            dataWriter.WriteString(content);
            // StoreAsync commits the buffered bytes to the stream, and the flush then reports
            // whether they reached storage.
            await dataWriter.StoreAsync();
            success = await outputStream.FlushAsync();
            return success;
        }
        public static async Task<String> ReadFileToString(StorageFolder folder, String fileName){
            var retval = String.Empty;
            var file = await folder.GetFileAsync(fileName);
            using var stream = await file.OpenAsync(FileAccessMode.Read);
            using var inputStream = stream.GetInputStreamAt(0);
            uint streamSize = (uint)stream.Size;
            DataReader dataReader = new DataReader(inputStream);
            // The whole file is loaded first, because ReadString only consumes bytes that are
            // already buffered.
            await dataReader.LoadAsync(streamSize);
            retval = dataReader.ReadString(streamSize);
            return retval;
        }
    }
}
