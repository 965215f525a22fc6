/*
 * One account's working window: the keyword and limit of a collection, the Options button, the
 * collected leads and the inserted, updated and ignored counts. Start collects leads from the OLX
 * site page by page into the account's AppSession.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using SunnyUI;
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmIxvoNex : Form
    {
        private static readonly HttpClient Http = new HttpClient();
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// Holds the settings in Cfg, the results, the logs and the counts. The Options dialog is
        /// given this same object, so its changes apply to the next Start.
        /// </summary>
        public readonly AppSession Session;
        private readonly UILabel LblKeyword = new UILabel { Name = "LblKeyword", Location = new Point(10, 12), Width = 70 };
        private readonly UITextBox TxtKeyword = new UITextBox { Name = "TxtKeyword", Location = new Point(85, 10), Width = 200 };
        private readonly UILabel LblLimit = new UILabel { Name = "LblLimit", Location = new Point(300, 12), Width = 50 };
        private readonly UITextBox TxtLimit = new UITextBox { Name = "TxtLimit", Location = new Point(355, 10), Width = 60 };
        private readonly UISymbolButton BtnOptions = new UISymbolButton { Name = "BtnOptions", Location = new Point(430, 8), Width = 100 };
        private readonly UILabel LblCounts = new UILabel { Name = "LblCounts", Location = new Point(10, 42), Width = 600 };
        private readonly UILabel LblProcess = new UILabel { Name = "LblProcess", Location = new Point(10, 65), Width = 600 };
        private readonly ListView LvLeads = new ListView { Name = "LvLeads", Location = new Point(10, 90), Size = new Size(600, 300), View = View.Details, FullRowSelect = true };

        public FrmIxvoNex(Account account, object frmMenu)
        {
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            ClientSize = new Size(620, 400);
            LvLeads.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            LvLeads.Columns.Add("", 150);
            LvLeads.Columns.Add("", 130);
            LvLeads.Columns.Add("", 300);
            Controls.AddRange(new Control[] { LblKeyword, TxtKeyword, LblLimit, TxtLimit, BtnOptions, LblCounts, LblProcess, LvLeads });
            // Set before the TextChanged handlers are attached, so filling the box does not write
            // back to the session.
            TxtLimit.Text = Session.TargetLimit.ToString();
            TxtKeyword.TextChanged += (s, e) => Session.SearchKeyword = TxtKeyword.Text;
            // Text that is not a whole number gives 0. With limit 0, Start reads page 1, saves no
            // ad and stops there.
            TxtLimit.TextChanged += (s, e) => Session.TargetLimit = int.TryParse(TxtLimit.Text, out var limit) ? limit : 0;
            BtnOptions.Click += (s, e) =>
            {
                using (var form = new FrmIxvoNexSetting(Session)) form.ShowDialog();
            };
            // Closing the window (AppPlugin.Stop) ends a running collection.
            Disposed += (s, e) => Session.IsStopScroll = true;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        public void TranslateForm()
        {
            var ctc = CT.Current;
            LblKeyword.Text = ctc.Keyword;
            LblLimit.Text = ctc.Limit;
            BtnOptions.Text = ctc.Options;
            // Headers are set by index, so the column order must match the Name, Phone, Url order
            // of the item ShowData builds.
            LvLeads.Columns[0].Text = ctc.Name;
            LvLeads.Columns[1].Text = ctc.Phone;
            LvLeads.Columns[2].Text = ctc.Ad;
            ShowData();
        }

        /// <summary>
        /// Only the counts are zeroed. Results and ListIds stay, so an ad collected again
        /// afterwards counts as updated.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }

        /// <summary>Shows the leads, counts and current step, through the UI thread when called off it.</summary>
        private void ShowData()
        {
            // Start may still call this from a worker after Stop has disposed the window, so it
            // returns here first.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // Posts a later run on the UI thread and returns at once. That run reads the
                // session as it is then.
                BeginInvoke((Action)ShowData);
                return;
            }
            var ctc = CT.Current;
            LblCounts.Text = $"{ctc.Inserted}: {Session.JmlInsert}    {ctc.Updated}: {Session.JmlUpdate}    {ctc.Ignored}: {Session.JmlIgnored}";
            LblProcess.Text = Session.LastProcess;
            LvLeads.BeginUpdate();
            LvLeads.Items.Clear();
            foreach (var lead in Session.Results)
            {
                LvLeads.Items.Add(new ListViewItem(new[] { lead.Name, lead.Phone, lead.Url }));
            }
            LvLeads.EndUpdate();
        }

        /// <summary>
        /// Collects leads for Session.SearchKeyword from the site at OLX_URL until an empty page, the
        /// limit or Stop; runs synchronously and lets a failed request fault its caller.
        /// </summary>
        public void Start()
        {
            var site = Environment.GetEnvironmentVariable("OLX_URL") ?? "https://www.olx.com.co";
            var cfg = Session.Cfg;
            // One entry per line, with blank lines dropped: "\r\n/item/107\r\n" gives just
            // "/item/107", and null gives none.
            var blocked = (cfg.FilterUrls ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The phone prefix before the first XXXX: "Mobile [3XXXX XXXX]" gives "3", and a
            // format without both markers gives "".
            var prefix = StringHelper.GetBetween(cfg.PhoneFormat, "[", "XXXX");
            // Each initial gets the prefix added and keeps digits only: "10][01" with prefix "3"
            // gives 310 and 301. Null means no initial filter.
            var initials = string.IsNullOrEmpty(cfg.FilterPhoneInitial) ? null
                : cfg.FilterPhoneInitial.Split(new[] { "][" }, StringSplitOptions.None).Select(x => Digits(prefix + x)).ToList();
            int saved = 0;
            Session.IsProcessing = true;
            try
            {
                for (Session.Page = 1; !Session.IsStopScroll; Session.Page++)
                {
                    SetProcess($"Page {Session.Page}");
                    // Blocks on the request. A failed connection or an error status throws out of
                    // Start, and the finally block still clears IsProcessing.
                    var ads = JObject.Parse(Http.GetStringAsync($"{site}/api/items?q={Uri.EscapeDataString(Session.SearchKeyword)}&page={Session.Page}").GetAwaiter().GetResult())["data"];
                    // An empty page ends the run before any wait; otherwise the list interval runs
                    // before the page's ads are handled.
                    if (!ads.Any() || !Wait(cfg.IntervalListMin, cfg.IntervalListMax)) break;
                    foreach (var ad in ads)
                    {
                        // Checked before each ad, so with limit 2 the third ad on a page is
                        // neither fetched nor counted.
                        if (saved >= Session.TargetLimit || Session.IsStopScroll) break;
                        string id = (string)ad["id"], url = (string)ad["url"], what;
                        SetProcess($"Page {Session.Page}, ad {id}");
                        // A blocked URL matches by substring and skips both the detail wait and
                        // the user request.
                        if (blocked.Any(b => url.Contains(b))) what = "ignored: blocked URL";
                        else if (!Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax)) break;
                        else
                        {
                            var user = JsonConvert.DeserializeObject<OlxUser>(Http.GetStringAsync($"{site}/api/users/{ad["user_id"]}").GetAwaiter().GetResult()).data;
                            // Digits only, for the checks: "310 555 1234" gives "3105551234". The
                            // lead keeps the phone text as given.
                            var phone = Digits(user.phone);
                            // With IsSaveOnlyHasPhone off, an empty phone goes on to the initial
                            // check. There it matches no initial, so it is ignored whenever
                            // initials are set.
                            if (phone == "" && cfg.IsSaveOnlyHasPhone) what = "ignored: no phone";
                            else if (initials != null && !initials.Any(phone.StartsWith)) what = "ignored: phone initial";
                            else
                            {
                                var lead = new Lead { Id = id, Name = user.name, Phone = user.phone, Url = url };
                                // Results is keyed by ad id, so a repeat replaces the old lead in
                                // place and keeps its position.
                                int i = Session.Results.FindIndex(l => l.Id == id);
                                if (i < 0) Session.Results.Add(lead);
                                else Session.Results[i] = lead;
                                // ListIds decides insert or update. Rerunning six ads after a run
                                // that saved two of them gives 2 updated and 4 inserted.
                                what = Session.ListIds.Contains(id) ? "updated" : "inserted";
                                if (what == "inserted") Session.ListIds.Add(id);
                                // Ignored ads do not count toward TargetLimit.
                                saved++;
                            }
                        }
                        if (what == "inserted") Session.JmlInsert++;
                        else if (what == "updated") Session.JmlUpdate++;
                        else Session.JmlIgnored++;
                        Session.Logs.Add(new Log { Time = DateTime.Now, Message = $"{id} {url}: {what}" });
                        SetProcess($"Page {Session.Page}, ad {id}: {what}");
                    }
                    // Reaching the limit ends the run without Page++, so a limit of 2 met on page
                    // 1 leaves Page at 1.
                    if (saved >= Session.TargetLimit || !Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax)) break;
                }
            }
            finally
            {
                Session.IsProcessing = false;
            }
        }

        private void SetProcess(string text)
        {
            Session.LastProcess = text;
            Session.LastUpdate = DateTime.UtcNow;
            ShowData();
        }

        /// <summary>Waits a random whole number of seconds from min to max; false when Stop cut it short.</summary>
        private bool Wait(int min, int max)
        {
            // The upper bound is made inclusive: min 1 and max 2 waits 1 or 2 seconds, and 0 and 0
            // waits none. Polling every 50 ms lets Stop cut a long wait short.
            var until = DateTime.UtcNow.AddSeconds(Rnd.Next(min, max + 1));
            while (DateTime.UtcNow < until && !Session.IsStopScroll) Thread.Sleep(50);
            // The flag is read after the loop, so a Stop set during a zero-length wait still gives
            // false.
            return !Session.IsStopScroll;
        }

        private static string Digits(string text)
        {
            return new string((text ?? "").Where(char.IsDigit).ToArray());
        }
    }
}
