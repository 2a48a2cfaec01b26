using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmOlistNgSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl();
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel();
            this.LblUsername = new UILabel();
            this.Username = new UITextBox();
            this.LblPassword = new UILabel();
            this.Password = new UITextBox();
            this.LblInterval = new UILabel();
            this.LblIntervalList = new UILabel();
            this.IntervalListMin = new UITextBox();
            this.uiLabel11 = new UILabel();
            this.IntervalListMax = new UITextBox();
            this.LblSecond1 = new UILabel();
            this.LblIntervalNextPage = new UILabel();
            this.IntervalNextPageMin = new UITextBox();
            this.uiLabel7 = new UILabel();
            this.IntervalNextPageMax = new UITextBox();
            this.LblSecond2 = new UILabel();
            this.LblIntervalDetail = new UILabel();
            this.IntervalDetailMin = new UITextBox();
            this.uiLabel1 = new UILabel();
            this.IntervalDetailMax = new UITextBox();
            this.LblSecond3 = new UILabel();
            this.LblOptions = new UILabel();
            this.IsSaveOnlyHasPhone = new UICheckBox();
            this.LblPhoneFormat = new UILabel();
            this.PhoneFormat = new UIComboBox();
            this.LblFilterPhoneInitial = new UILabel();
            this.FilterPhoneInitial = new UITextBox();
            this.FilterPhoneInitialInfo = new UILabel();
            this.LblFilterUrls = new UILabel();
            this.FilterUrls = new UITextBox();
            this.BtnReset = new UISymbolButton();
            // Tab1
            this.Tab1.SetBounds(0, 0, 480, 410);
            this.Tab1.Controls.AddRange(new Control[] { this.TabOptions, this.TabFilters });
            // TabOptions
            this.LblLogin.SetBounds(10, 10, 200, 20);
            this.LblUsername.SetBounds(20, 37, 110, 20);
            this.Username.SetBounds(140, 35, 200, 23);
            this.LblPassword.SetBounds(20, 67, 110, 20);
            this.Password.SetBounds(140, 65, 200, 23);
            this.Password.PasswordChar = '*';
            this.LblInterval.SetBounds(10, 100, 200, 20);
            this.LblIntervalList.SetBounds(20, 127, 110, 20);
            this.IntervalListMin.SetBounds(140, 125, 50, 23);
            this.uiLabel11.SetBounds(195, 127, 15, 20);
            this.IntervalListMax.SetBounds(210, 125, 50, 23);
            this.LblSecond1.SetBounds(270, 127, 80, 20);
            this.LblIntervalNextPage.SetBounds(20, 157, 110, 20);
            this.IntervalNextPageMin.SetBounds(140, 155, 50, 23);
            this.uiLabel7.SetBounds(195, 157, 15, 20);
            this.IntervalNextPageMax.SetBounds(210, 155, 50, 23);
            this.LblSecond2.SetBounds(270, 157, 80, 20);
            this.LblIntervalDetail.SetBounds(20, 187, 110, 20);
            this.IntervalDetailMin.SetBounds(140, 185, 50, 23);
            this.uiLabel1.SetBounds(195, 187, 15, 20);
            this.IntervalDetailMax.SetBounds(210, 185, 50, 23);
            this.LblSecond3.SetBounds(270, 187, 80, 20);
            this.uiLabel11.Text = this.uiLabel7.Text = this.uiLabel1.Text = "-";
            this.LblOptions.SetBounds(10, 220, 200, 20);
            this.IsSaveOnlyHasPhone.SetBounds(20, 245, 320, 22);
            this.LblPhoneFormat.SetBounds(20, 277, 110, 20);
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.SetBounds(140, 275, 200, 23);
            this.PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PhoneFormat.Items.AddRange(new object[] { "Local (0)", "International (+234)", "Without plus (234)" });
            this.LblFilterPhoneInitial.SetBounds(20, 307, 110, 20);
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.FilterPhoneInitial.SetBounds(140, 305, 200, 23);
            this.FilterPhoneInitialInfo.SetBounds(20, 335, 440, 40);
            this.TabOptions.Controls.AddRange(new Control[] { this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1,
                this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2,
                this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3,
                this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat,
                this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo });
            // TabFilters
            this.LblFilterUrls.SetBounds(10, 10, 400, 20);
            this.FilterUrls.SetBounds(10, 35, 450, 330);
            this.FilterUrls.Multiline = true;
            this.FilterUrls.ScrollBars = ScrollBars.Vertical;
            this.TabFilters.Controls.AddRange(new Control[] { this.LblFilterUrls, this.FilterUrls });
            // BtnReset
            this.BtnReset.SetBounds(10, 417, 120, 28);
            // handlers
            this.Load += new EventHandler(this.FrmOlistNgSetting_Load);
            this.PhoneFormat.SelectedIndexChanged += new EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.IsSaveOnlyHasPhone.CheckedChanged += new EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.FilterPhoneInitial.TextChanged += new EventHandler(this.FilterPhoneInitial_TextChanged);
            this.IntervalListMin.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.IntervalListMax.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.IntervalNextPageMin.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.IntervalNextPageMax.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.IntervalDetailMin.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.IntervalDetailMax.TextChanged += new EventHandler(this.Interval_TextChanged);
            this.FilterUrls.TextChanged += new EventHandler(this.FilterUrls_TextChanged);
            this.BtnReset.Click += new EventHandler(this.BtnReset_Click);
            // FrmOlistNgSetting
            this.ClientSize = new Size(480, 455);
            this.Controls.AddRange(new Control[] { this.Tab1, this.BtnReset });
        }
    }
}
