/*
 * The working window of one account: collects seller leads for the typed keyword, one listing
 * page after another, reading each seller's profile and keeping those that pass the settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmOlistNg : Form
    {
        /// <summary>
        /// One client shared by every window of the plug-in; each request in Start and Process goes
        /// through it.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();
        /// <summary>
        /// Shared by all windows for the random waits in Wait.
        /// </summary>
        private static readonly Random Rnd = new Random();
        // The site's address; OLISTNG_URL points the plug-in at another.
        private readonly string BaseUrl = Environment.GetEnvironmentVariable("OLISTNG_URL") ?? "https://olist.ng";
        /// <summary>
        /// Holds this account's settings, counters, results and progress; the options dialog edits
        /// this same object, so its changes reach a run already going.
        /// </summary>
        public AppSession Session;
        private IContainer components;
        private UILabel LblKeyword;
        private UITextBox Keyword;
        private UISymbolButton BtnOptions;
        private DataGridView Grid;
        private UILabel LblStatus;

        /// <summary>
        /// Builds the session from the account's code and id with fresh settings, then shows the
        /// empty grid and zeroed counters.
        /// </summary>
        public FrmOlistNg(Account account, dynamic frmMenu)
        {
            components = null;
            InitializeComponent();
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            ShowData();
        }

        /// <summary>
        /// Waits the list interval before page 1 and the next-page interval before each later page,
        /// asks the items API for that page, and hands each target to Process, refreshing the grid
        /// after each one. The run ends on the first page with no items, when a wait or Process
        /// reports the window closed, or on any exception, which is logged; finally clears
        /// IsProcessing so a later Start can run.
        /// </summary>
        public async void Start()
        {
            // A second Start while a run is going returns at once, so two loops never share one
            // session.
            if (Session.IsProcessing)
                return;
            Session.IsProcessing = true;
            Session.SearchKeyword = Keyword.Text;
            var cfg = Session.Cfg;
            try
            {
                // When the loop breaks, Page keeps the number of the empty page: three pages of
                // items leave it at 4.
                for (Session.Page = 1; ; Session.Page++)
                {
                    var waited = Session.Page == 1 ? await Wait(cfg.IntervalListMin, cfg.IntervalListMax)
                        : await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    if (!waited)
                        return;
                    // The keyword is escaped, so spaces or an & in it stay inside the q parameter.
                    var json = await Http.GetStringAsync(BaseUrl + "/api/items?q=" + Uri.EscapeDataString(Session.SearchKeyword) + "&page=" + Session.Page);
                    var items = JObject.Parse(json)["data"];
                    // A response without a data member gives null here; Any then throws, and the
                    // catch ends the run.
                    if (!items.Any())
                        break;
                    // Targets are replaced on each page, so only the current page's targets are
                    // kept.
                    Session.Targets = items.Select(it => new LeadTarget { UserId = (string)it["user_id"], Url = (string)it["url"] }).ToList();
                    foreach (var target in Session.Targets)
                    {
                        // False means the window was closed; the run stops, and the ShowData call
                        // in finally checks IsDisposed itself.
                        if (!await Process(target))
                            return;
                        ShowData();
                    }
                }
            }
            catch (Exception ex)
            {
                Session.Logs.Add(new Log { Message = ex.Message });
                App.Debug(ex.Message, Session.Code);
            }
            finally
            {
                Session.IsProcessing = false;
                Session.LastUpdate = DateTime.UtcNow;
                ShowData();
            }
        }

        /// <summary>Reads the seller of one listing and keeps, updates or ignores it; false once the window is closed.</summary>
        private async Task<bool> Process(LeadTarget target)
        {
            var cfg = Session.Cfg;
            Session.LastProcess = target.Url;
            // Each nonblank line of FilterUrls is text searched for in the listing URL; the empty
            // pieces left by "\r\n" pairs are skipped. A blocked listing counts as ignored with no
            // wait and no request.
            if (cfg.FilterUrls.Split('\r', '\n').Any(line => line.Trim().IsEmpty() == false && target.Url.Contains(line.Trim())))
            {
                Session.JmlIgnored++;
                return true;
            }
            if (!await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax))
                return false;
            ZooplaCoUkUserData user;
            try
            {
                // A failed request, unreadable JSON or a profile without data is logged with the
                // listing URL and counted as ignored, and the run goes on.
                user = JsonConvert.DeserializeObject<ZooplaCoUkUser>(await Http.GetStringAsync(BaseUrl + "/api/users/" + target.UserId)).data;
                if (user == null)
                    throw new FormatException("no profile");
            }
            catch (Exception ex)
            {
                Session.Logs.Add(new Log { Message = target.Url + ": " + ex.Message });
                Session.JmlIgnored++;
                return !IsDisposed;
            }
            var phone = user.phone ?? "";
            // A missing phone leads to the lead being ignored only when IsSaveOnlyHasPhone is set.
            var ignored = phone.IsEmpty() && cfg.IsSaveOnlyHasPhone;
            if (cfg.PhoneFormat.IsEmpty() == false && phone.IsEmpty() == false)
            {
                // The part of PhoneFormat between two markers becomes the prefix of every
                // formatted phone.
                var s = StringHelper.GetBetween(cfg.PhoneFormat, Module1.SERT("쥆", 124176750), Module1.SERT("ꜱ", 831301400));
                // Keeps only digits and drops a leading 234 or 0 before adding the prefix: "0803
                // 111 2222" and "2348031112222" both become the prefix plus "8031112222".
                phone = s + Regex.Replace(Regex.Replace(phone, "[^0-9]", ""), "^(234|0)", "");
                // When initials are given, a phone is kept only if it starts with the prefix
                // followed by one of them; this replaces the earlier decision, which for a phone
                // with text can only have been false.
                if (cfg.FilterPhoneInitial.IsEmpty() == false)
                    ignored = !cfg.FilterPhoneInitial.Split(Module1.SERT("ቅ", 167645822), StringSplitOptions.None).Any(it => phone.StartsWith(s + it));
            }
            if (ignored)
            {
                Session.JmlIgnored++;
                return !IsDisposed;
            }
            // ListIds and Results stay parallel, so the index of a user id is the index of its
            // lead. A seller met again, on this page or a later one, is updated in place and not
            // added twice.
            var i = Session.ListIds.IndexOf(target.UserId);
            var lead = i < 0 ? new Lead() : Session.Results[i];
            lead.Name = user.name;
            lead.Phone = phone;
            lead.Link = target.Url;
            if (i < 0)
            {
                Session.ListIds.Add(target.UserId);
                Session.Results.Add(lead);
                Session.JmlInsert++;
            }
            else
                Session.JmlUpdate++;
            return !IsDisposed;
        }

        /// <summary>Waits a random number of seconds from min to max; false once the window is closed.</summary>
        private async Task<bool> Wait(int min, int max)
        {
            // Next excludes its upper bound, hence max + 1: min 2 and max 5 give 2 to 5 seconds,
            // and 0 and 0 give no delay. A max below min makes Next throw.
            await Task.Delay(Rnd.Next(min, max + 1) * 1000);
            return !IsDisposed;
        }

        /// <summary>
        /// Only the counters are zeroed; the collected leads stay in the grid.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }

        private void ShowData()
        {
            // Start and Process may still call this after the window is disposed.
            if (IsDisposed)
                return;
            // Clearing the source first makes the grid re-read the list, which is the same object
            // on every call.
            Grid.DataSource = null;
            Grid.DataSource = Session.Results;
            LblStatus.Text = $"Inserted: {Session.JmlInsert}   Updated: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}   {Session.LastProcess}";
        }

        private void BtnOptions_Click(object sender, EventArgs e)
        {
            // The dialog is modal and edits this Session directly; using disposes it once it
            // closes.
            using (var frm = new FrmOlistNgSetting(Session))
                frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
