/*
 * One line of a session's log: when, and what became of an ad.
 */
using System;

namespace Obsalin
{
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }
}
