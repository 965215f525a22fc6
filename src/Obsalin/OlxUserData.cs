/*
 * An OLX user as the site's users API gives it, under the same names.
 */
namespace Obsalin
{
    public class OlxUserData
    {
        public string id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
    }
}
