/*
 * One test a job, through AppPlugin as the host stand-in joins it, and the rules
 * that collecting and the Options dialog rest on. Collecting runs against the OLX stand-in on 127.0.0.1.
 */
using Obsalin;
using SunnyUI;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class JobTests
{
    static readonly int SitePort = FreePort();
    static readonly HttpListener Site = OlxServer.Start(SitePort);

    /// <summary>
    /// Lets the system pick a free loopback port, then releases it; nothing listens there until
    /// something binds it.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Searches nested controls too. Single fails the test when the name matches no control or
    /// several.
    /// </summary>
    static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>A plug-in whose working window has the keyword typed and waits no interval.</summary>
    static AppPlugin Plugin(string keyword = "moto")
    {
        // Start reads this variable on each call, so it must be set before Start.
        Environment.SetEnvironmentVariable("OLX_URL", $"http://127.0.0.1:{SitePort}");
        var plugin = new AppPlugin(new Account { Code = "OLX", Id = "7" }, new Form());
        var cfg = plugin.FrmPlugin.Session.Cfg;
        // An empty initial filter turns the initial check off, and zero intervals make every Wait
        // return at once.
        cfg.FilterPhoneInitial = "";
        cfg.IntervalListMax = cfg.IntervalListMin = cfg.IntervalNextPageMax = cfg.IntervalNextPageMin = cfg.IntervalDetailMax = cfg.IntervalDetailMin = 0;
        // Typing goes through the box's TextChanged handler into Session.SearchKeyword.
        Find<TextBox>(plugin.FrmPlugin, "TxtKeyword").Text = keyword;
        return plugin;
    }

    [Fact]
    public void LoadShowsTheAccountsWorkingWindowAndName()
    {
        var plugin = new AppPlugin(new Account { Code = "OLX", Id = "7" }, new Form());
        Assert.Same(plugin.PluginForm(), plugin.PluginForm());
        Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<Control>());
        var name = plugin.Name();
        // The name is OLX, then one character, then 7.
        Assert.True(name.StartsWith("OLX") && name.EndsWith("7") && name.Length == 5, name);
    }

    [Fact]
    public void StartCollectsEveryPageOfLeads()
    {
        var plugin = Plugin();
        plugin.Start().Wait();
        var session = plugin.FrmPlugin.Session;
        // Six ads over two full pages of three; the empty third page ends the run.
        Assert.Equal(new[] { "101", "102", "103", "105", "106", "107" }, session.Results.Select(l => l.Id));
        // Phone is stored as the site gives it, with its spaces kept.
        Assert.Equal("Carlos Gomez|310 555 1234|https://www.olx.com.co/item/101", string.Join("|", session.Results[0].Name, session.Results[0].Phone, session.Results[0].Url));
        Assert.Equal((6, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Equal(6, Find<ListView>(plugin.FrmPlugin, "LvLeads").Items.Count);
        Assert.Equal(6, session.Logs.Count);
    }

    [Fact]
    public void BlockedUrlNoPhoneAndOtherInitialsAreIgnored()
    {
        var plugin = Plugin();
        var cfg = plugin.FrmPlugin.Session.Cfg;
        // The prefix "3" makes the initials 310 and 301, so ad 101's 310 555 1234 is kept. 107 is
        // blocked, 105 has no phone and 102 fails the initials, leaving one insert and five
        // ignored.
        cfg.FilterUrls = "\r\n/item/107\r\n";
        cfg.IsSaveOnlyHasPhone = true;
        cfg.PhoneFormat = "Mobile [3XXXX XXXX]";
        cfg.FilterPhoneInitial = "10][01";
        plugin.Start().Wait();
        var session = plugin.FrmPlugin.Session;
        Assert.Equal(new[] { "101" }, session.Results.Select(l => l.Id));
        Assert.Equal((1, 0, 5), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.EndsWith("blocked URL", session.Logs.Single(l => l.Message.StartsWith("107")).Message);
        Assert.EndsWith("no phone", session.Logs.Single(l => l.Message.StartsWith("105")).Message);
        Assert.EndsWith("phone initial", session.Logs.Single(l => l.Message.StartsWith("102")).Message);
    }

    [Fact]
    public void LimitEndsTheRunAndAKnownAdIsUpdated()
    {
        var plugin = Plugin();
        var session = plugin.FrmPlugin.Session;
        // Limit 2 ends the run on page 1 after ads 101 and 102, with nothing updated.
        Find<TextBox>(plugin.FrmPlugin, "TxtLimit").Text = "2";
        plugin.Start().Wait();
        Assert.Equal((2, 0, 1), (session.Results.Count, session.JmlUpdate, session.Page));
        Find<TextBox>(plugin.FrmPlugin, "TxtLimit").Text = "10";
        // 101 and 102 are already in ListIds, so they count as updated, and the other four as
        // inserts: 2 + 4 = 6.
        plugin.Start().Wait();
        Assert.Equal((6, 6, 2), (session.Results.Count, session.JmlInsert, session.JmlUpdate));
    }

    [Fact]
    public void UnreachableSiteFaultsTheHostsTask()
    {
        var plugin = Plugin();
        // Replaces the address Plugin set with a free port nobody listens on, so the first page
        // request fails.
        Environment.SetEnvironmentVariable("OLX_URL", $"http://127.0.0.1:{FreePort()}");
        // ContinueWith reports the fault without rethrowing it.
        Assert.True(Task.Run(() => plugin.Start()).ContinueWith(t => t.IsFaulted).Result);
    }

    [Fact]
    public void ResetCountZeroesAndShowsTheCounts()
    {
        var plugin = Plugin();
        plugin.Start().Wait();
        plugin.ResetCount();
        var session = plugin.FrmPlugin.Session;
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        // The run left the insert count at 6, so no 6 may remain in the label.
        Assert.DoesNotContain("6", Find<Label>(plugin.FrmPlugin, "LblCounts").Text);
    }

    [Fact]
    public void StopClosesTheWindowAndEndsARunningCollection()
    {
        var plugin = Plugin();
        // A 30-second list wait holds Start after page 1, long enough for Stop to arrive.
        plugin.FrmPlugin.Session.Cfg.IntervalListMin = 30;
        plugin.FrmPlugin.Session.Cfg.IntervalListMax = 30;
        var run = Task.Run(() => plugin.Start());
        System.Threading.Thread.Sleep(500);
        plugin.Stop();
        // Finishing within 5 s shows the wait noticed Stop instead of running its full 30 s.
        Assert.True(run.Wait(5000));
        Assert.True(plugin.FrmPlugin.IsDisposed);
    }

    [Fact]
    public void OptionsPreviewResetAndOkSaveEveryField()
    {
        var session = new AppPlugin(new Account { Code = "OLX", Id = "7" }, new Form()).FrmPlugin.Session;
        using (var form = new FrmIxvoNexSetting(session))
        {
            form.Show();
            Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
            Find<TextBox>(form, "FilterPhoneInitial").Text = "12][13";
            var preview = Find<Label>(form, "FilterPhoneInitialInfo").Text;
            // Each initial is previewed with XXXX after it and the 、 separator.
            Assert.True(preview.Contains("12XXXX、") && preview.Contains("13XXXX、"), preview);

            Find<TextBox>(form, "IntervalListMax").Text = "9";
            Find<Button>(form, "BtnReset").PerformClick();
            Assert.Equal("5", Find<TextBox>(form, "IntervalListMax").Text);

            foreach (var name in new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" })
            {
                Find<TextBox>(form, name).Text = "";
            }
            Find<TextBox>(form, "FilterUrls").Text = "spam\r\n/item/6\\";
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Find<Button>(form, "btnOK").PerformClick();
        }
        var cfg = session.Cfg;
        // Emptied interval boxes still save numbers, not zeros: here 1, 2, 5, 10, 1 and 2.
        Assert.Equal(new[] { 1, 2, 5, 10, 1, 2 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
        // The trailing backslash does not survive OK.
        Assert.Equal("spam\r\n/item/6", cfg.FilterUrls);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        // The default format is the combo box's only item, so selecting index 0 leaves it
        // unchanged.
        Assert.Equal(new AppSettings().PhoneFormat, cfg.PhoneFormat);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
    }

    [Fact]
    public void NewSessionHasDefaultsAndSetDataSwapsTheLists()
    {
        var session = new AppSession("OLX", "7", new AppSettings());
        // Limit 10 is also the value a new window's TxtLimit shows.
        Assert.Equal((1, 1, 10, false), (session.Page, session.ScrollKe, session.TargetLimit, session.IsStopScroll));
        Assert.Empty(session.Results);
        var before = session.LastUpdate;
        var results = new System.Collections.Generic.List<Lead>();
        var logs = new System.Collections.Generic.List<Log>();
        // Lets the clock move on so the SetData stamp is strictly later than the first one.
        System.Threading.Thread.Sleep(20);
        session.SetData(results, logs);
        // SetData keeps the lists it is given, not copies.
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.True(session.LastUpdate > before && session.LastUpdate.Kind == DateTimeKind.Utc);
    }
}
