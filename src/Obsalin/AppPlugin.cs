/*
 * Wraps one account's working window and host template behind the host's plugin contract, building
 * both once so later calls reach the same FrmIxvoNex instance.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using SunnyUI;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account = null;
        public readonly FrmIxvoNex FrmPlugin = null;
        public readonly FrmTemplate FrmTemplate = null;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmIxvoNex(account, frmMenu);
            // FrmTemplate receives FrmPlugin, so the working window must be created first.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public String Name()
        {
            // Joins the account code and id around a decoded string.
            return Account.Code + StringCipher.Decode("줛", 1909705014) + Account.Id;
        }


        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }


		public void ResetCount()
        {
			FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            try
            {
                // FrmPlugin.Start runs synchronously; any exception it throws faults the task the
                // host awaits.
                FrmPlugin.Start();
            }
            catch (Exception ex)
            {
                //未捕获的异常
                throw ex;
            }
        }
    }
}
