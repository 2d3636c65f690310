using System;
using Scanner;

// Prints label and pattern of each entry whose process equals the first argument (every entry with none), then the count.
string process = args.Length > 0 ? args[0] : null;
int count = 0;
foreach (var entry in Patterns.PatternList)
{
    if (process != null && entry.byteArrayPattern != process)
        continue;
    string[] parts = entry.name.Split(":::");
    Console.WriteLine(parts[0] + "\t" + parts[1]);
    count++;
}
Console.WriteLine(count);
