/*
 * Checks MH1034LogFile inside a fresh folder under the temp path for each test instance, and
 * Dispose deletes that folder with its contents. AssertHeader holds the five-line header layout
 * that Form1Tests also uses, and sStampPattern holds the bracketed time stamp that starts each
 * stamped line.
 */
using System;
using System.IO;
using Xunit;

namespace MH1034DLL.Tests
{
    public class MH1034LogFileTests : IDisposable
    {
        /// <summary>
        /// Four-digit year, then two-digit month, day, hours, minutes and seconds, then three-digit
        /// milliseconds after a colon, all in brackets and followed by one space.
        /// </summary>
        internal const string sStampPattern = @"^\[\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}:\d{3}\] ";
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string msLogFile;

        public MH1034LogFileTests()
        {
            Directory.CreateDirectory(msFolder);
            msLogFile = Path.Combine(msFolder, "test.log");
        }

        public void Dispose()
        {
            Directory.Delete(msFolder, true);
        }

        internal static void AssertHeader(string[] asLines, int iFirst, string sLogFile)
        {
            Assert.Equal("Log File: " + sLogFile, asLines[iFirst + 1]);
            // The rule line is as many '#' characters as the Log File line is long, and the same
            // rule closes the header at iFirst + 4.
            Assert.Equal(new string('#', asLines[iFirst + 1].Length), asLines[iFirst]);
            Assert.StartsWith("Date: ", asLines[iFirst + 2]);
            Assert.StartsWith("Time: ", asLines[iFirst + 3]);
            Assert.Equal(asLines[iFirst], asLines[iFirst + 4]);
        }

        [Fact]
        public void NewFileGetsHeaderAndExistingFileGetsItAfterBlankLines()
        {
            new MH1034LogFile().Initialize(msLogFile);
            string[] asLines = File.ReadAllLines(msLogFile);
            Assert.Equal(5, asLines.Length);
            AssertHeader(asLines, 0, msLogFile);

            File.WriteAllText(msLogFile, "earlier session" + Environment.NewLine);
            new MH1034LogFile().Initialize(msLogFile);
            asLines = File.ReadAllLines(msLogFile);
            // Initializing a file that already holds one line keeps that line and adds two blank
            // lines, so the header starts at index 3.
            Assert.Equal(new[] { "earlier session", "", "" }, new[] { asLines[0], asLines[1], asLines[2] });
            AssertHeader(asLines, 3, msLogFile);
        }

        [Fact]
        public void WritesAppendPlainAndTimeStampedText()
        {
            MH1034LogFile oLog = new MH1034LogFile();
            oLog.Initialize(msLogFile);
            oLog.WriteLine("plain");
            oLog.WriteLineTimeStamp("stamped");
            // WriteTimeStamp ends no line, so Write continues it; the eight lines are five of
            // header plus three written.
            oLog.WriteTimeStamp("one ");
            oLog.Write("line");
            string[] asLines = File.ReadAllLines(msLogFile);
            Assert.Equal(8, asLines.Length);
            Assert.Equal("plain", asLines[5]);
            Assert.Matches(sStampPattern + "stamped$", asLines[6]);
            Assert.Matches(sStampPattern + "one line$", asLines[7]);
        }

        [Fact]
        public void WritesBeforeInitializeDoNothing()
        {
            MH1034LogFile oLog = new MH1034LogFile();
            oLog.WriteLine("a");
            oLog.WriteLineTimeStamp("b");
            oLog.WriteTimeStamp("c");
            oLog.Write("d");
            Assert.Empty(Directory.GetFileSystemEntries(msFolder));
            oLog.Initialize(msLogFile);
            // Only the header is present, so the writes made before Initialize were dropped, not
            // held back.
            Assert.Equal(5, File.ReadAllLines(msLogFile).Length);
        }

        [Fact]
        public void InitializeWithNullThrowsToCaller()
        {
            Assert.Throws<ArgumentNullException>(() => new MH1034LogFile().Initialize(null));
        }
    }
}
