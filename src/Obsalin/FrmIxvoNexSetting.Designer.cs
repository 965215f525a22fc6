/*
 * The Options dialog's controls: the Options tab (phone rules, intervals, login) and the Filters tab
 * (blocked URLs), wired to the handlers in FrmIxvoNexSetting.cs.
 */
using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmIxvoNexSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };

            LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 10), Width = 200 };
            BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(350, 8), Width = 100 };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(25, 38), Width = 300 };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Location = new Point(25, 70), Width = 120, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(150, 67), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Location = new Point(25, 100), Width = 120, Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(150, 97), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(25, 127), Width = 420 };

            LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 160), Width = 200 };
            LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(25, 190), Width = 120 };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(150, 187), Width = 50 };
            LblIntervalListTo = new UILabel { Name = "LblIntervalListTo", Location = new Point(205, 190), Width = 15, Text = "~" };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(225, 187), Width = 50 };
            LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(285, 190) };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(25, 220), Width = 120 };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(150, 217), Width = 50 };
            LblIntervalNextPageTo = new UILabel { Name = "LblIntervalNextPageTo", Location = new Point(205, 220), Width = 15, Text = "~" };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(225, 217), Width = 50 };
            LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(285, 220) };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(25, 250), Width = 120 };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(150, 247), Width = 50 };
            LblIntervalDetailTo = new UILabel { Name = "LblIntervalDetailTo", Location = new Point(205, 250), Width = 15, Text = "~" };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(225, 247), Width = 50 };
            LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(285, 250) };

            LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 285), Width = 200 };
            LblUsername = new UILabel { Name = "LblUsername", Location = new Point(25, 315), Width = 120 };
            Username = new UITextBox { Name = "Username", Location = new Point(150, 312), Width = 200 };
            LblPassword = new UILabel { Name = "LblPassword", Location = new Point(25, 345), Width = 120 };
            Password = new UITextBox { Name = "Password", Location = new Point(150, 342), Width = 200, UseSystemPasswordChar = true };

            LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(10, 10), Width = 420 };
            FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 40), Size = new Size(440, 300), Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

            TabOptions.Controls.AddRange(new Control[] { LblOptions, BtnReset, IsSaveOnlyHasPhone, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo,
                LblInterval, LblIntervalList, IntervalListMin, LblIntervalListTo, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblIntervalNextPageTo, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblIntervalDetailTo, IntervalDetailMax, LblSecond3, LblLogin, LblUsername, Username, LblPassword, Password });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tab1);
            ClientSize = new Size(480, 450);
            Name = "FrmIxvoNexSetting";

            Load += FrmIxvoNexSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
