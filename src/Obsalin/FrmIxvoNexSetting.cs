/*
 * Settings dialog that loads the session's AppSettings into its controls, shows a preview of the
 * phone-prefix filter, and writes the edited values back to Session.Cfg. Load fills the controls
 * with SetCfg and only then sets SdhInit, so the preview logic in SetFilterPhoneInitial runs only
 * after the initial fill. Some handlers write to Session.Cfg as soon as a control changes, while
 * btnOK_Click writes every field and stamps Session.LastUpdate. The reset button refills the
 * controls from a fresh AppSettings without replacing Session.Cfg itself.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmIxvoNexSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// False until Load has finished SetCfg; while false, changes to the phone format or filter
        /// text do not rebuild the preview or write the cleaned filter text back to Session.Cfg.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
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

        public FrmIxvoNexSetting(AppSession session)
        {
            InitializeComponent();
            // The login label, username and password controls are always disabled here, so they
            // only show text.
            LblLogin.Enabled = false;
            LblPassword.Enabled = false;
            LblUsername.Enabled = false;
            Password.Enabled = false;
            Username.Enabled = false;
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            // Registering in App.TranslateForms lets other code find this form, and TranslateForm
            // applies the current language once now.
            App.TranslateForms.Add(this);
            TranslateForm();
        }


        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Session.Cfg.PhoneFormat is updated at once, without waiting for OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmIxvoNexSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // The flag is set only after SetCfg, so change events raised while the controls are
            // filled skip the preview; the next line then builds it once with the loaded values.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings provides the default values; only the controls are refilled here,
            // though change handlers that write to Session.Cfg may run as the values are set.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // pos marks which stage was reached, so the log message from the catch block tells
            // where the failure happened.
            int pos = 0;

            try
            {
                pos = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                pos = 2;
                // Blank interval boxes get fixed defaults before conversion: list 1 to 2, next
                // page 5 to 10, detail 1 to 2.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "1";

                if (IntervalListMax.Text == "") IntervalListMax.Text = "2";

                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "5";

                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "10";

                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "1";

                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "2";

                // Removes one trailing backslash from the blocked-URL text, so "a\b\" is stored as
                // "a\b".
                if (StringHelper.Right(FilterUrls.Text, 1) == @"\") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                pos = 3;
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on text that is not a whole number, such as "1.5". The
                // catch then logs stage 3. Values assigned before the failing one stay in
                // Session.Cfg, and LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every assignment above succeeds.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"btnOK_Click {pos}, {ex.Message}");
            }

        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format matches no item, which leaves the
            // combo box with no selection.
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
            // Every caption comes from the current language object, so calling this again after a
            // language change refreshes the form.
            var ctc = CT.Current;
            Text = ctc.Options;
            TabOptions.Text = ctc.Options;
            TabFilters.Text = ctc.Filters;
            LblLogin.Text = ctc.Login;
            LblUsername.Text = ctc.Username;
            LblPassword.Text = ctc.Password;

            LblOptions.Text = ctc.Options;
            IsSaveOnlyHasPhone.Text = ctc.IsSaveOnlyHasPhone;

            LblInterval.Text = ctc.Interval;

            LblIntervalList.Text = ctc.GetList;
            LblIntervalNextPage.Text = ctc.NextPage;
            LblIntervalDetail.Text = ctc.GetDetail;

            LblSecond1.Text = ctc.Seconds;
            LblSecond2.Text = ctc.Seconds;
            LblSecond3.Text = ctc.Seconds;

            LblFilterUrls.Text = ctc.FilterBlockedUrls;

            BtnReset.Text = ctc.ResetDefault;



        }

        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // Spaces are removed and the cleaned text is saved to Session.Cfg before any
                // preview is built.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // The prefix is whatever StringHelper.GetBetween returns between "[" and
                    // "XXXX" in the chosen phone format.
                    var prefix = StringHelper.GetBetween(PhoneFormat.Text, "[", "XXXX");

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // Entries are separated by "][", so "12][34" gives "12" and "34", and the
                        // preview becomes "{prefix}12XXXX、{prefix}34XXXX".
                        var initials = FilterPhoneInitial.Text.Split(new string[] { "][" }, StringSplitOptions.None);
                        List<string> lst = new List<string>();

                        foreach (var initial in initials)
                        {
                            lst.Add($"{prefix}{initial}XXXX");
                        }
                        info = String.Join("、", lst);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("解析錯誤" + ex.Message);
            }
            // The preview is written even when parsing fails or either input is empty; in that
            // case info stays empty and only the translated hint follows the separator.
            FilterPhoneInitialInfo.Text = $"{info}、{CT.Current.PhoneInitial}";
            return;

        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, and disposing it releases them along
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
