using Obsalin;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the site's stand-in with its shipped data and points the plug-in at it.</summary>
public class SiteFixture : IDisposable
{
    private readonly Process site;

    public SiteFixture()
    {
        // Port 0 lets the system pick a free port, which is released again so the script can bind
        // it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The script lies four folders above the test assembly's folder, under stubs.
        var script = Path.GetDirectoryName(new Uri(typeof(SiteFixture).Assembly.CodeBase).LocalPath) + "/../../../../stubs/site.py";
        site = Process.Start(new ProcessStartInfo("python3", script + " " + port) { UseShellExecute = false });
        Environment.SetEnvironmentVariable("OLISTNG_URL", "http://127.0.0.1:" + port);
        // Tries to connect every 100 ms until the site answers; after 100 failed tries the filter
        // no longer matches, and the SocketException fails the fixture.
        for (var i = 0; ; i++)
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) when (i < 100) { Thread.Sleep(100); }
    }

    public void Dispose()
    {
        // Runs once after all tests of the class are done.
        site.Kill();
    }
}

public class PluginTests : IClassFixture<SiteFixture>
{
    public PluginTests(SiteFixture site)
    {
        // Awaits in the plug-in then resume on this thread, but only while Pump calls DoEvents.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    private static T Get<T>(object form, string name)
    {
        // Reads a private instance field by name; the designer's controls are such fields.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Pump(Func<bool> done, int ms = 20000)
    {
        // Gives up quietly after ms, 20 seconds by default, so the asserts that follow report any
        // hang.
        for (var watch = Stopwatch.StartNew(); !done() && watch.ElapsedMilliseconds < ms; Thread.Sleep(10))
            Application.DoEvents();
    }

    /// <summary>A plug-in as the host builds it, its window shown, with no waits and the keyword typed.</summary>
    private static AppPlugin NewPlugin(string keyword, Action<AppSettings> setup = null)
    {
        var plugin = new AppPlugin(new Account { Code = "acc", Id = "7" }, new Form());
        plugin.PluginForm().Show();
        var cfg = plugin.FrmPlugin.Session.Cfg;
        // Zero minimum and maximum make each Wait pick Rnd.Next(0, 1), which is 0 seconds.
        cfg.IntervalListMax = cfg.IntervalListMin = cfg.IntervalNextPageMax = cfg.IntervalNextPageMin = cfg.IntervalDetailMax = cfg.IntervalDetailMin = 0;
        setup?.Invoke(cfg);
        // Start reads the keyword from this box and not from the settings.
        Get<TextBox>(plugin.FrmPlugin, "Keyword").Text = keyword;
        return plugin;
    }

    private static AppSession Run(AppPlugin plugin)
    {
        // The returned task is not awaited; Pump drives the run.
        plugin.Start();
        Pump(() => !plugin.FrmPlugin.Session.IsProcessing);
        return plugin.FrmPlugin.Session;
    }

    [Fact]
    public void NameAndWindow()
    {
        var plugin = NewPlugin("car");
        Assert.StartsWith("acc", plugin.Name());
        Assert.EndsWith("7", plugin.Name());
        // The plug-in's window sits inside the wrapper window that PluginForm returns.
        Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
    }

    [Fact]
    public void StartCollectsLeadsPageAfterPage()
    {
        // An empty initials filter keeps every phone that has digits.
        var plugin = NewPlugin("CAR", cfg => { cfg.PhoneFormat = "International (+234)"; cfg.FilterPhoneInitial = ""; });
        var session = Run(plugin);
        Assert.Equal(new[] { "Ada Obi", "Bayo Motors", "Chidi", "Dayo", "Efe" }, session.Results.Select(l => l.Name));
        // The empty phone skips formatting and stays empty.
        Assert.Equal(new[] { "+2348031112222", "+2349053334444", "", "+2348120000000", "+2347011112222" }, session.Results.Select(l => l.Phone));
        Assert.Equal("https://olist.ng/item/7-toyota-corolla", session.Results[0].Link);
        // Five sellers are found: one of them is met twice and one profile can't be read.
        Assert.Equal(new[] { 5, 1, 1 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        // Three pages carry items, and the empty fourth page ends the loop.
        Assert.Equal(4, session.Page);
        // AllowUserToAddRows is false, so the grid has exactly one row per lead.
        Assert.Equal(5, Get<DataGridView>(plugin.FrmPlugin, "Grid").Rows.Count);
        Assert.StartsWith("https://olist.ng/item/6-car-radio", Assert.Single(session.Logs).Message);
    }

    [Fact]
    public void ResetCountZeroesAndShows()
    {
        var plugin = NewPlugin("toyota");
        var session = Run(plugin);
        // The single seller for this keyword is met twice, which gives one update.
        Assert.Equal(1, session.JmlUpdate);
        plugin.ResetCount();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        Assert.StartsWith("Inserted: 0   Updated: 0   Ignored: 0", Get<Label>(plugin.FrmPlugin, "LblStatus").Text);
        // The collected leads survive the reset.
        Assert.Single(session.Results);
    }

    [Fact]
    public void StopEndsTheRun()
    {
        // A one-second detail wait keeps the run inside Wait when Stop is called.
        var plugin = NewPlugin("car", cfg => cfg.IntervalDetailMin = cfg.IntervalDetailMax = 1);
        plugin.Start();
        var session = plugin.FrmPlugin.Session;
        Pump(() => session.JmlInsert > 0);
        plugin.Stop();
        var seen = session.JmlInsert + session.JmlIgnored;
        // 2.5 seconds outlasts the pending wait, which then finds the window disposed and ends the
        // run.
        Pump(() => false, 2500);
        Assert.True(plugin.FrmPlugin.IsDisposed);
        Assert.False(session.IsProcessing);
        Assert.Equal(1, seen);
        // Nothing was processed after Stop.
        Assert.Equal(seen, session.JmlInsert + session.JmlIgnored);
    }

    [Fact]
    public void RulesIgnoreUpdateAndLogLeads()
    {
        var plugin = NewPlugin("car", cfg =>
        {
            // The blank lines around the entry must block nothing.
            cfg.FilterUrls = "\r\n/spam/\r\n";
            cfg.IsSaveOnlyHasPhone = true;
            cfg.PhoneFormat = "Local (0)";
            cfg.FilterPhoneInitial = "8";
        });
        var session = Run(plugin);
        // 12 and 15 fail the initial, 13 has no phone, 14 is blocked, 99 can't be read; 11 comes twice.
        var lead = Assert.Single(session.Results);
        // With the Local format, the stored phone is 0 followed by the digits left after the
        // leading 234 or 0 is dropped.
        Assert.Equal("08031112222", lead.Phone);
        Assert.Equal(new[] { "11" }, session.ListIds);
        Assert.Equal(new[] { 1, 1, 5 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        Assert.Single(session.Logs);
    }

    [Fact]
    public void OptionsButtonOpensTheDialogOnTheSession()
    {
        var plugin = NewPlugin("car", cfg => { cfg.PhoneFormat = "Local (0)"; cfg.FilterUrls = "/spam/"; cfg.IntervalDetailMax = 9; });
        string[] shown = null;
        // ShowDialog blocks in its own message loop; the timer ticks inside that loop, reads the
        // dialog's controls and closes it, so PerformClick returns.
        var timer = new System.Windows.Forms.Timer { Interval = 300 };
        timer.Tick += delegate
        {
            timer.Stop();
            var dialog = Application.OpenForms.OfType<FrmOlistNgSetting>().Single();
            shown = new[] { "PhoneFormat", "FilterUrls", "IntervalDetailMax", "IntervalListMin", "LblIntervalList", "LblIntervalDetail" }.Select(f => Get<Control>(dialog, f).Text).ToArray();
            dialog.Close();
        };
        timer.Start();
        Get<Button>(plugin.FrmPlugin, "BtnOptions").PerformClick();
        // The dialog shows the session's current values, and its labels take their texts from CT.
        Assert.Equal(new[] { "Local (0)", "/spam/", "9", "0", "Get list", "Get detail" }, shown);
    }

    [Fact]
    public void DialogWritesSettingsBackAndResets()
    {
        var session = NewPlugin("car").FrmPlugin.Session;
        // The dialog gets the same session, so each change is expected to land in Cfg at once,
        // with no OK.
        var dialog = new FrmOlistNgSetting(session);
        dialog.Show();
        Get<ComboBox>(dialog, "PhoneFormat").SelectedIndex = 1;
        // The typed "8'" is expected to be stored as "8", and the info line to show it after the
        // +234 prefix.
        Get<TextBox>(dialog, "FilterPhoneInitial").Text = "8'";
        Assert.Equal("International (+234)", session.Cfg.PhoneFormat);
        Assert.Equal("8", session.Cfg.FilterPhoneInitial);
        Assert.StartsWith("+2348", Get<Label>(dialog, "FilterPhoneInitialInfo").Text);
        Get<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
        Get<TextBox>(dialog, "IntervalNextPageMax").Text = "12";
        // A non-number interval is expected to be stored as 0.
        Get<TextBox>(dialog, "IntervalDetailMin").Text = "x";
        Get<TextBox>(dialog, "FilterUrls").Text = "/a/";
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        Assert.Equal(new[] { 12, 0 }, new[] { session.Cfg.IntervalNextPageMax, session.Cfg.IntervalDetailMin });
        Assert.Equal("/a/", session.Cfg.FilterUrls);
        // Reset is expected to restore the values of a new AppSettings, where the next-page
        // maximum is 5 and the detail minimum is 1.
        Get<Button>(dialog, "BtnReset").PerformClick();
        var defaults = new AppSettings();
        Assert.Equal(new object[] { defaults.PhoneFormat, defaults.FilterPhoneInitial, false, 5, 1, defaults.FilterUrls },
            new object[] { session.Cfg.PhoneFormat, session.Cfg.FilterPhoneInitial, session.Cfg.IsSaveOnlyHasPhone, session.Cfg.IntervalNextPageMax, session.Cfg.IntervalDetailMin, session.Cfg.FilterUrls });
        dialog.Close();
    }
}
