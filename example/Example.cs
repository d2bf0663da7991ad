/*
 * Writes args[2] into file args[1] under folder args[0], prints the write's result, then prints
 * the file read back.
 */
#:project ../src
using VSMWinRT.Core;
using Windows.Storage;

var folder = new StorageFolder(args[0]);
Console.WriteLine(await FileUtil.WriteToFile(folder, args[1], args[2]));
Console.WriteLine(await FileUtil.ReadFileToString(folder, args[1]));
