/*
 * Round-trips two strings through a file in a new temporary folder and expects
 * FileNotFoundException for a missing file; the exit code is 1 if any check fails.
 */
#:project ../src
using VSMWinRT.Core;
using Windows.Storage;

int passed = 0, failed = 0;
void Check(bool ok, string name) { if (ok) passed++; else { failed++; Console.WriteLine("FAIL " + name); } }
var folder = new StorageFolder(Directory.CreateTempSubdirectory().FullName);
// Grüße takes more UTF-8 bytes than characters, so it tests whether lengths are handled as bytes.
foreach (var text in new[] { "a longer text", "Grüße" })
    Check(await FileUtil.WriteToFile(folder, "a.txt", text) && await FileUtil.ReadFileToString(folder, "a.txt") == text, text);
try { await FileUtil.ReadFileToString(folder, "missing.txt"); Check(false, "missing file"); }
catch (FileNotFoundException) { passed++; }
Console.WriteLine($"{passed} passed, {failed} failed");
return failed == 0 ? 0 : 1;
