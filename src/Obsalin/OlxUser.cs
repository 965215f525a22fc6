/*
 * Wraps one OlxUserData value under the data property, without logic.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }
}
