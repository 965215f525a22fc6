/*
 * Stand-in for the host program's contract with its plug-ins (namespace SunnyUI): the plug-in
 * interface, the account a plug-in instance serves and the host's template window that shows a
 * plug-in's working window inside it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SunnyUI
{
    public interface IPlugin2
    {
        String Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, Form menu, Form plugin)
        {
            Text = account.Code;
            Owner = menu;
            ClientSize = plugin.ClientSize;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
