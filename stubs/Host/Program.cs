/*
 * Stand-in for the host program: does the host's part and no more. It creates an account and its menu
 * window, loads the plug-in for that account, shows the plug-in's template window with Name() in its
 * title, and offers Start (awaited off the UI thread), Reset count and Stop.
 */
using Obsalin;
using SunnyUI;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        var account = new Account { Code = "OLX", Id = "1" };
        var menu = new Form { Text = "Host", StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(640, 80) };
        var plugin = new AppPlugin(account, menu);
        var template = plugin.PluginForm();
        template.Text = plugin.Name();
        template.StartPosition = FormStartPosition.Manual;
        template.Location = new Point(0, 120);

        var start = new Button { Text = "Start", Location = new Point(10, 10) };
        var reset = new Button { Text = "Reset count", Location = new Point(100, 10), Width = 100 };
        var stop = new Button { Text = "Stop", Location = new Point(210, 10) };
        var status = new Label { Location = new Point(10, 45), Width = 620 };
        start.Click += async (s, e) =>
        {
            start.Enabled = false;
            status.Text = "Running";
            try
            {
                await Task.Run(() => plugin.Start());
                status.Text = "Done";
            }
            catch (Exception ex)
            {
                status.Text = "Fault: " + ex.GetBaseException().Message;
            }
            start.Enabled = true;
        };
        reset.Click += (s, e) => plugin.ResetCount();
        stop.Click += (s, e) => plugin.Stop();
        menu.Controls.AddRange(new Control[] { start, reset, stop, status });
        menu.Shown += (s, e) => template.Show();
        Application.Run(menu);
    }
}
