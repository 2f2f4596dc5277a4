using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarneVik.Common.Bootstrap;
using GarneVik.Module.Compute;

namespace GarneVik.Tests.Program
{
    /// <summary>
    /// Starts the program as Program.Main joins it (container, StartUp, main window): a first start
    /// whose Log screen imports the device data and the dictionaries, then a restart, whose main
    /// window reads them.
    /// </summary>
    public class ProgramFixture
    {
        public ProgramFixture()
        {
            // An executable's application base ends with a separator, as the program's paths
            // expect (Log.ImportExcel); the test host's does not, so it is given one.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Injector.Bootstrap();
            Injector.Container.GetInstance<IStartUp>().Initilize();
            var first = Injector.Container.GetInstance<MainForm>();
            first.Show();
            var log = Ui.Screen<Log>(first);
            foreach (var button in new[] { "btn_Import", "btn_ImportFlit", "btn_ExWaveImport", "btn_UnitImport", "btn_HwUnitImport" })
                Ui.Click(log, button);
            first.Hide();
            Main = Injector.Container.GetInstance<MainForm>();
            Main.Show();
        }

        public MainForm Main { get; }
    }

    /// <summary>
    /// Finds and works the program's controls as a user would, and answers the dialogs that they
    /// open.
    /// </summary>
    public static class Ui
    {
        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return All(root).OfType<T>().First(c => c.Name == name);
        }

        /// <summary>
        /// Brings the tab of the screen T to the front, so that it loads, and returns the screen.
        /// </summary>
        public static T Screen<T>(Form main) where T : Control
        {
            var screen = All(main).OfType<T>().First();
            var page = (TabPage)screen.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            return screen;
        }

        public static void Click(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
        }

        /// <summary>
        /// Answers the next modal dialog of type T, from inside its own message loop.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with OK and returns its text through the list.
        /// </summary>
        public static List<string> AnswerMessage()
        {
            var messages = new List<string>();
            Answer<DevExpress.XtraEditors.XtraMessageBoxForm>(box =>
            {
                messages.Add(All(box).OfType<Label>().First().Text);
                All(box).OfType<Button>().First().PerformClick();
            });
            return messages;
        }
    }
}
