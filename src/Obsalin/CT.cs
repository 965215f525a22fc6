/*
 * The texts the plug-in's windows show, in English; CT.Current is the set in use.
 */
namespace Obsalin
{
    public class CT
    {
        /// <summary>
        /// FrmIxvoNex.TranslateForm and ShowData read Current at each call. Assigning another CT
        /// and then calling TranslateForm on the forms in App.TranslateForms relabels them.
        /// </summary>
        public static CT Current = new CT();

        public string Options = "Options";
        public string Filters = "Filters";
        public string Login = "Login";
        public string Username = "Username";
        public string Password = "Password";
        public string IsSaveOnlyHasPhone = "Save only ads with a phone";
        public string Interval = "Intervals";
        public string GetList = "Get list";
        public string GetDetail = "Get detail";
        public string NextPage = "Next page";
        public string Seconds = "seconds";
        public string FilterBlockedUrls = "Blocked URLs, one a line";
        public string ResetDefault = "Reset";
        /// <summary>
        /// The "][" separator named here is the one FrmIxvoNex.Start splits FilterPhoneInitial on.
        /// </summary>
        public string PhoneInitial = "initials separated by ][";
        public string Keyword = "Keyword";
        public string Limit = "Limit";
        public string Name = "Name";
        public string Phone = "Phone";
        public string Ad = "Ad";
        /// <summary>
        /// ShowData puts Inserted, Updated and Ignored before the three session counts in
        /// LblCounts.
        /// </summary>
        public string Inserted = "Inserted";
        public string Updated = "Updated";
        public string Ignored = "Ignored";
    }
}
