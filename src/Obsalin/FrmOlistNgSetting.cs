/*
 * Settings dialog that edits the live Session.Cfg object. The change handlers write each control's
 * value straight into Session.Cfg, and SetCfg works the other way, filling the controls from a
 * settings object. The Load handler does this for the session's own config, and the reset button
 * does it with a new AppSettings. The SdhInit flag stays false until Load has filled the controls,
 * so the phone handlers skip rebuilding the preview label in the meantime. TranslateForm sets the
 * localized captions, and SetFilterPhoneInitial rebuilds the phone-prefix preview.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmOlistNgSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// False from construction until FrmOlistNgSetting_Load has run SetCfg. It gates the calls
        /// to SetFilterPhoneInitial in the phone-format and phone-initial handlers.
        /// </summary>
        private bool SdhInit;
        private IContainer components;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmOlistNgSetting(AppSession session)
        {

            SdhInit = false;
            components = null;
            InitializeComponent();
            Session = session;

            // Copies the form's back colour onto both tab pages so they match the dialog.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // Adds the form to App.TranslateForms, then applies the current captions right away.
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The format is saved even before SdhInit is set; only the preview rebuild waits for
            // it.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }
        private void FrmOlistNgSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings. Only the controls are set here;
            // Session.Cfg itself is not replaced.
            SetCfg(new AppSettings());
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }
        private void Interval_TextChanged(object sender, EventArgs e)
        {
            // Re-parses all six boxes on any change. A box whose text is not an integer leaves its
            // config value unchanged, so "abc" in IntervalListMin keeps the old value while "12"
            // stores 12.
            int n;
            if (int.TryParse(IntervalListMin.Text, out n)) Session.Cfg.IntervalListMin = n;
            if (int.TryParse(IntervalListMax.Text, out n)) Session.Cfg.IntervalListMax = n;
            if (int.TryParse(IntervalNextPageMin.Text, out n)) Session.Cfg.IntervalNextPageMin = n;
            if (int.TryParse(IntervalNextPageMax.Text, out n)) Session.Cfg.IntervalNextPageMax = n;
            if (int.TryParse(IntervalDetailMin.Text, out n)) Session.Cfg.IntervalDetailMin = n;
            if (int.TryParse(IntervalDetailMax.Text, out n)) Session.Cfg.IntervalDetailMax = n;
        }
        private void FilterUrls_TextChanged(object sender, EventArgs e)
        {
            Session.Cfg.FilterUrls = FilterUrls.Text;
        }
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password leaves the box blank; DecryptRSA runs
            // only on a non-empty value.
            Password.Text = "";
            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                Password.Text = cfg.Password.DecryptRSA("RSA-KEY-PLACEHOLDER");
            }
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the item whose text matches the stored format exactly, not by prefix.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }
        public void TranslateForm()
        {
            var T = CT.Current;
            Text = T.Options;
            TabOptions.Text = T.Options;
            TabFilters.Text = T.Filters;

            LblLogin.Text = T.Login;
            LblUsername.Text = T.Username;
            LblPassword.Text = T.Password;
            LblOptions.Text = T.Options;

            IsSaveOnlyHasPhone.Text = T.IsSaveOnlyHasPhone;
            LblInterval.Text = T.Interval;
            LblIntervalList.Text = T.GetList;
            LblIntervalNextPage.Text = T.NextPage;
            LblIntervalDetail.Text = T.GetDetail;

            LblSecond1.Text = T.Seconds;
            LblSecond2.Text = T.Seconds;
            LblSecond3.Text = T.Seconds;

            LblFilterUrls.Text = T.FilterBlockedUrls;
            BtnReset.Text = T.ResetDefault;
        }

        /// <summary>
        /// The preview starts from a default text. The method then strips a character from the
        /// initials box and stores the result in config. If both the format and the initials are
        /// non-empty, each initial is wrapped between a prefix taken from the format and a fixed
        /// suffix, and the wrapped entries are joined into one string. Any exception is logged and
        /// the default preview is kept. The label is always updated at the end, with the localized
        /// phone-initial caption appended.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var e = Module1.SERT("Ꙟꙃꙇꙍ꘍꘍", 1418307189);
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("䲙", 1403800766), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if(PhoneFormat.Text.IsEmpty() == false && FilterPhoneInitial.Text.IsEmpty()==false)
                {
                    // The prefix is the part of the chosen format text between the two delimiters.
                    var s = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("쥆", 124176750), Module1.SERT("ꜱ", 831301400));
                    if (FilterPhoneInitial.Text.IsEmpty() == false)
                    {
                        // StringSplitOptions.None keeps empty pieces, so two separators in a row
                        // give an entry with only the prefix and suffix.
                        var ss = FilterPhoneInitial.Text.Split(Module1.SERT("ቅ", 167645822), StringSplitOptions.None);
                        var li = new List<string>();
                        foreach (var it in ss)
                            li.Add(s + it + Module1.SERT("鑳鑳", 925799435));
                        e = String.Join(Module1.SERT("聗聛", 652443771), li);
                    }
                }
            }
            catch(Exception ex)
            {
                App.Debug(Module1.SERT("", 806356777) + ex.Message, Module1.SERT("犍犺犺犧犺", 271151816));
            }
            // Runs outside the try, so the label is refreshed even when building the preview
            // failed.
            FilterPhoneInitialInfo.Text = e + Module1.SERT("椎椀", 2101700896) + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is set to null in the constructor before InitializeComponent, so this
            // check covers the case where it was never assigned.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
