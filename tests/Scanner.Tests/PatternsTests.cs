/*
 * Pins the pattern table's size, its first and last entries, and the shape of every entry. Each
 * entry must have a name that splits on ":::" into two non-empty parts, the text "Detected", and a
 * process of lsass or explorer.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Scanner.Tests
{
    public class PatternsTests
    {
        [Fact]
        public void PatternListHoldsTheTableAsACallerReadsIt()
        {
            var list = Patterns.PatternList;

            Assert.Equal(1193, list.Count);
            Assert.Equal(("Macho:::machocheats.com0Y0", "Detected", "lsass"), list[0]);
            Assert.Equal(("PasteBin:::za.co.pastebin", "Detected", "explorer"), list[list.Count - 1]);
            Assert.All(list, entry =>
            {
                var parts = entry.name.Split(":::");
                // Exactly two parts, so any ":::" inside a label or pattern makes this fail.
                Assert.Equal(2, parts.Length);
                Assert.All(parts, part => Assert.False(string.IsNullOrEmpty(part)));
                Assert.Equal("Detected", entry.textPattern);
                Assert.Contains(entry.byteArrayPattern, new[] { "lsass", "explorer" });
                // A build timestamp pattern reads yyyy/MM/dd:HH:mm:ss (or a prefix of it) up to '!', a space or its end.
                if (Regex.IsMatch(parts[1], @"^!?\d{4}/\d\d/\d\d:"))
                    Assert.Matches(@"^!?\d{4}/\d\d/\d\d(:\d\d){1,3}:?(!|\s|$)", parts[1]);
            });
            // 1064 plus 129 is 1193, the total asserted above.
            Assert.Equal(1064, list.Count(entry => entry.byteArrayPattern == "lsass"));
            Assert.Equal(129, list.Count(entry => entry.byteArrayPattern == "explorer"));
        }
    }
}
