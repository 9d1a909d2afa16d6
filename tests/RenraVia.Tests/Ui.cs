using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Windows Forms state is per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenraVia.Tests
{
    /// <summary>
    /// Finds controls in a window and answers modal windows from a Windows Forms timer.
    /// </summary>
    static class Ui
    {
        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found) yield return found;
                foreach (var inner in All<T>(child)) yield return inner;
            }
        }

        public static void Click(Control root, string text)
        {
            All<Button>(root).Single(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Runs answer on each of the next visible forms of type T that match, up to times forms,
        /// until the returned timer is disposed.
        /// </summary>
        public static Timer Answer<T>(Action<T> answer, Func<T, bool> match = null, int times = 1) where T : Form
        {
            var answered = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !answered.Contains(f) && (match == null || match(f)));
                if (form == null) return;
                answered.Add(form);
                if (answered.Count == times) timer.Stop();
                answer(form);
            };
            timer.Start();
            return timer;
        }
    }
}
