using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms and the working directory are shared by the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dynsys.Tests
{
    [CollectionDefinition("working directory")]
    public class WorkingDirectoryCollection : ICollectionFixture<WorkingDirectory>
    {
    }

    /// <summary>
    /// A temporary working directory holding copies of the shipped settings.xml and library.xml,
    /// which the program reads and writes where it runs.
    /// </summary>
    public class WorkingDirectory : IDisposable
    {
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public WorkingDirectory()
        {
            Directory.CreateDirectory(directory);
            Directory.SetCurrentDirectory(directory);
        }

        /// <summary>
        /// Lays fresh copies of the data files, as a new installation has them.
        /// </summary>
        public void reset()
        {
            foreach (string name in new[] { "settings.xml", "library.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), name, true);
            }
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(directory, true);
        }

        public static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A modal dialog blocks its caller, so the action is run from a timer of the dialog's own
        /// message loop, once a form that fits is open.
        /// </summary>
        public static void whenOpen(Func<Form, bool> fits, Action<Form> action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(fits);
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
        }
    }
}
