/*
 * These xUnit tests cover three behaviours of the launcher: editing the settings file through
 * INIHandler.Save, drawing BorderlessGroupBox, and a first run in an empty folder. The first test
 * points the shared static Constants.INIPath at a temporary file, and that change remains for any
 * later code in the same process. The last test runs the built NEWRTL.exe under mono as a child
 * process, so it needs mono on the path and the executable in the test assembly's folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using MadMilkman.Ini;
using Xunit;

namespace NEWRTL.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void SaveChangesAndAddsKeysAndSectionsKeepingTheRest()
        {
            Constants.INIPath = Path.GetTempFileName();
            // The seed text has comments, a blank line and two sections, so the asserts can check
            // that saving keeps lines it did not touch.
            File.WriteAllText(Constants.INIPath, "; header\n[Graphics]\nResolutionX=1280\n; a note\nBloom=1\n\n[Logger]\nConsole=0\n");

            // The three saves change an existing key, add a key to an existing section, and add a
            // section that is not yet in the file.
            INIHandler.Save("Graphics", "ResolutionX", "1920");
            INIHandler.Save("Logger", "WriteFile", "1");
            INIHandler.Save("Theme", "BalanceBar", "THAW");

            string[] lines = File.ReadAllLines(Constants.INIPath);
            Assert.Contains("ResolutionX=1920", lines);
            Assert.Contains("WriteFile=1", lines);
            Assert.Contains("[Theme]", lines);
            Assert.Contains("BalanceBar=THAW", lines);
            Assert.Contains("Bloom=1", lines);
            Assert.Contains("Console=0", lines);
            Assert.Contains("; header", lines);
            Assert.Contains("; a note", lines);
        }

        [Fact]
        public void BorderlessGroupBoxDrawsOnlyItsCaption()
        {
            var box = new BorderlessGroupBox { Text = "Graphics", BackColor = Color.White, ForeColor = Color.Black, Width = 200, Height = 100 };
            var bitmap = new Bitmap(box.Width, box.Height);
            box.DrawToBitmap(bitmap, new Rectangle(0, 0, box.Width, box.Height));
            // Only the top Font.Height rows may hold caption pixels, and every pixel below must
            // keep the white back colour, so no frame may be drawn there.
            int captionHeight = box.Font.Height;

            bool dark = false;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (y < captionHeight)
                        dark |= pixel.R < 128;
                    else
                        Assert.Equal(Color.White.ToArgb(), pixel.ToArgb());
                }
            Assert.True(dark);
        }

        [Fact]
        public void FirstRunWritesTheDefaultsAndRestarts()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NEWRTL.exe")}\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

            using (var launcher = Process.Start(start))
            {
                // The launcher must end by itself within 60 seconds with exit code 0 rather than
                // stay open.
                Assert.True(launcher.WaitForExit(60000));
                Assert.Equal(0, launcher.ExitCode);
            }

            var file = new IniFile();
            file.Load(Path.Combine(folder, "reTHAWed.ini"));
            // These values are read from the file that the first run wrote into the empty working
            // folder.
            Assert.Equal("1280", file.Sections["Graphics"].Keys["ResolutionX"].Value);
            Assert.Equal("26", file.Sections["Keybinds"].Keys["Forward"].Value);
        }
    }
}
