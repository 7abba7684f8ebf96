/*
 * Builds the launcher window from the settings file. It first creates the file through
 * INIHandler.generateINI when the file is absent, then loads it. It stacks one group box per
 * section, each holding a label and a text box for every key. Each key is written back through
 * INIHandler.Save when its text box loses focus.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MadMilkman.Ini;
using static NEWRTL.Constants;

namespace NEWRTL
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            if (!File.Exists(INIPath))
            {
                INIHandler.generateINI();
            }

            var file = new IniFile();
            file.Load(INIPath);

            var form = new Form { Text = "reTHAWed Launcher", AutoScroll = true, Width = 360, Height = 600 };
            int top = 10;

            foreach (var section in file.Sections)
            {
                var box = new BorderlessGroupBox { Text = section.Name, Left = 10, Top = top, Width = 300 };
                int row = 20;

                foreach (var key in section.Keys)
                {
                    var value = new TextBox { Text = key.Value, Left = 150, Top = row, Width = 140 };
                    // Each lambda captures its own section, key and text box, and Leave fires
                    // whether or not the text changed, so every exit from a box rewrites that key.
                    value.Leave += (sender, e) => INIHandler.Save(section.Name, key.Name, value.Text);
                    box.Controls.Add(new Label { Text = key.Name, Left = 10, Top = row + 3, Width = 140 });
                    box.Controls.Add(value);
                    row += 25;
                }

                // Row starts at 20 and grows by 25 per key, so three keys leave row at 95 and give
                // a height of 100.
                box.Height = row + 5;
                form.Controls.Add(box);
                top += box.Height + 10;
            }

            Application.Run(form);
        }
    }
}
