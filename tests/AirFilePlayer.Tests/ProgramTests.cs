/*
 * Runs the AirFilePlayer entry point in-process with console output captured and input empty, then
 * checks the printed text. A 2.5-second timeline read under a German culture must be cued with the
 * expected tick count, and missing arguments or a missing file must each produce their error
 * message.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

namespace AirFilePlayer.Tests
{
    public class ProgramTests
    {
        private static string Run(params string[] args)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            // An empty reader makes any console read return at once rather than block the test.
            Console.SetIn(new StringReader(""));
            Assembly.Load("AirFilePlayer").EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void CuesTimelineAsFirstOfTwoItems()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "<timeline duration=\"2.5\"/>");
            // German culture uses a comma as the decimal separator, so 25000000 ticks (2.5 ×
            // 10,000,000) appears only if "2.5" is parsed independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var output = Run("localhost\\0", file);
            File.Delete(file);
            Assert.Contains("Cued \"Test Item\" (25000000 ticks) as item 1 of 2", output);
        }

        [Fact]
        public void ReportsWrongArgumentsAndMissingFile()
        {
            Assert.Contains("Usage:", Run());
            Assert.Contains("Cannot find file", Run("localhost\\0", "missing.xml"));
        }
    }
}
