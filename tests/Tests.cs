#:project ../src
using VSMWinRT.Core;
using Windows.Storage;

int passed = 0, failed = 0;
void Check(bool ok, string name) { if (ok) passed++; else { failed++; Console.WriteLine("FAIL " + name); } }
var dir = Directory.CreateTempSubdirectory().FullName;
var folder = new StorageFolder(dir);
Check(await FileUtil.WriteToFile(folder, "a.txt", "a longer text") && await FileUtil.WriteToFile(folder, "a.txt", "Grüße"), "write twice");
Check(File.ReadAllText(dir + "/a.txt") == "Grüße", "file holds the second text");
Check(await FileUtil.ReadFileToString(folder, "a.txt") == "Grüße", "read");
try { await FileUtil.ReadFileToString(folder, "missing.txt"); Check(false, "missing file"); }
catch (FileNotFoundException) { passed++; }
Console.WriteLine($"{passed} passed, {failed} failed");
return failed == 0 ? 0 : 1;
