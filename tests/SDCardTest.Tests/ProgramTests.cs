/*
 * Builds a temporary card folder of 165 files, points SD_CARD at it, captures console output while
 * Program.Main runs, then checks the printed root directory, entry 164 and one file's lines.
 */
using System;
using System.IO;
using Xunit;

namespace SDCardTest.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainListsTheCardAndPrintsTheLinesOfFile164()
        {
            string card = Directory.CreateTempSubdirectory("card").FullName;
            for (int i = 0; i < 165; i++)
            {
                File.WriteAllText(Path.Combine(card, "file" + i + ".txt"), "first line\r\n\r\nlast line\r\n");
            }
            StringWriter output = new StringWriter();
            // Saved so the finally block restores the console even if Main throws; Debug.Print
            // writes through Console.WriteLine, so its lines land in output.
            TextWriter console = Console.Out;
            Environment.SetEnvironmentVariable("SD_CARD", card);
            Console.SetOut(output);
            try
            {
                Program.Main();
            }
            finally
            {
                Console.SetOut(console);
                Directory.Delete(card, true);
            }
            string nl = Environment.NewLine;
            string printed = output.ToString();
            Assert.Contains("Volume Root Dir:       " + card + nl, printed);
            Assert.Contains(nl + "164  File name: ", printed);
            // The blank middle line of each file must come through as an empty printed line.
            Assert.Contains(nl + "first line" + nl + nl + "last line" + nl + "End FileStream Read", printed);
        }
    }
}
