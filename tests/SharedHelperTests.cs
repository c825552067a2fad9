/*
 * These tests exercise shared helpers: the singleton logger and its line format, string-to-value
 * conversions with fallbacks, temporary files, UI font scaling, a line-counting stream reader, and
 * the Keypress dialog's key reporting. Log output is read back from the file under the log folder
 * that TestEnvironment sets.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IxvaTor.Shared.Base.Generics;
using IxvaTor.Shared.Extension;
using IxvaTor.Shared.IO.Text;
using IxvaTor.Shared.Logger;
using PluginContracts;
using Xunit;

namespace Tests
{
    public class SharedHelperTests
    {
        public SharedHelperTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void LogWritesPrefixedLinesToTheLogFile()
        {
            // The arguments are joined with spaces and null is written as "<null>". The source
            // shows as "Tests", the name and prefix set in TestEnvironment.
            Singleton<Log>.Instance.Error("disk", null, 42);
            // Info with no arguments writes the text "<empty line>" after the "Ctx.Run" context
            // and method.
            Singleton<Log>.Instance.CreateContextLogger("Ctx").WithMethod("Run").Info();

            string text;
            // The file is opened with FileShare.ReadWrite because the logger may still hold it
            // open for writing.
            using (var stream = new FileStream(Singleton<Log>.Instance.CurrentLogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                text = new StreamReader(stream).ReadToEnd();
            }

            Assert.StartsWith(LogConfig.Path, Singleton<Log>.Instance.CurrentLogFilePath);
            Assert.Contains("ERROR - Tests: disk <null> 42", text);
            Assert.Contains("INFO  - Ctx.Run: <empty line>", text);
        }

        [Fact]
        public void TextConversionsFallBackOnBadInput()
        {
            Assert.Equal(new Point(11, 22), "11,22".DeserializePoint(Point.Empty));
            // "7" has no second coordinate, so the given default is returned.
            Assert.Equal(new Point(5, 5), "7".DeserializePoint(new Point(5, 5)));
            // 300 is out of range and gives 255, "x" gives 0, and alpha defaults to 255 when only
            // three parts are given.
            Assert.Equal(Color.FromArgb(255, 255, 0, 10).ToArgb(), "300,x,10".ToColor().ToArgb());
            Assert.Equal(1.5, "1.5".TryToDouble());
            Assert.Equal(3, "oops".TryToInt(3));
            // With four parts, the first is read as alpha.
            Assert.Equal(Color.FromArgb(128, 255, 0, 10).ToArgb(), "128,255,0,10".ToColor().ToArgb());
            Assert.Equal(Color.Blue, "no such colour".ToColor(Color.Blue));
            // An empty string gives false rather than an error.
            Assert.False("".StartsWith('a'));
        }

        [Fact]
        public void TempFileWithExtensionIsCreatedUnderTheReturnedPath()
        {
            // With true, the file already exists when the path is returned.
            var path = IxvaTor.Shared.IO.FileSystem.FileUtils.GetTempFile("txt", true);
            Assert.True(File.Exists(path));
            File.Delete(path);
        }

        [Fact]
        public void ProportionalScaleGivesALaterControlItsFontWithItsLayout()
        {
            // FontSize lives in the shared AppConfig, so it is saved here and restored at the end.
            var fontSize = IxvaTor.Shared.Config.AppConfig.Main.Common.FontSize;
            IxvaTor.Shared.Config.AppConfig.Main.Common.FontSize = 10;
            using (var form = new Form())
            {
                // The first scale runs before the label exists; the second call must still scale
                // the label added later.
                form.applyUiScale(IxvaTor.Shared.Message.UiFontMode.Proportional);
                var label = new Label { Font = new Font(FontFamily.GenericSansSerif, 8), Width = 80 };
                form.Controls.Add(label);
                form.applyUiScale(IxvaTor.Shared.Message.UiFontMode.Proportional);
                // FontSize 10 against the label's 8 gives a ratio of 1.25, so the width becomes 80
                // × 1.25 = 100 and the font size becomes 10.
                Assert.Equal((100, 10f), (label.Width, label.Font.Size));
            }
            IxvaTor.Shared.Config.AppConfig.Main.Common.FontSize = fontSize;
        }

        [Fact]
        public void PeekableStreamReaderSkipsAndCountsLines()
        {
            var reader = new PeekableStreamReader(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("a\nb\nc\n"))));
            // SkipLine consumes "a" and ReadLine returns "b", so LinesRead counts both lines as 2.
            reader.SkipLine();
            Assert.Equal("b", reader.ReadLine());
            Assert.Equal(2, reader.LinesRead);
        }

        /// <summary>
        /// Sends a WM_KEYDOWN (0x100) for the key through the protected ProcessCmdKey, invoked by
        /// reflection, and returns what the callback reported. Keys.A stays as the result if the
        /// callback never runs.
        /// </summary>
        private static Keys pressOnKeypress(Keys key)
        {
            var reported = Keys.A;
            using (var form = new Keypress(k => reported = k))
            {
                var msg = Message.Create(form.Handle, 0x100, (System.IntPtr)(int)key, System.IntPtr.Zero);
                var args = new object[] { msg, key };
                typeof(Keypress).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, args);
            }
            return reported;
        }

        [Fact]
        public void KeypressReportsTheKeyAndEscapeAsNone()
        {
            Assert.Equal(Keys.F5, pressOnKeypress(Keys.F5));
            // Escape is reported as Keys.None.
            Assert.Equal(Keys.None, pressOnKeypress(Keys.Escape));
        }
    }
}
