/*
 * Holds the mutable state of one session under a code and name. The constructor gives every
 * property a starting value, so callers can add to the lists and counters straight away without
 * null checks. SetData later swaps in whole result and log lists and stamps the time.
 */
using System;
using System.Collections.Generic;
using static System.Net.WebRequestMethods;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }

        public int TargetLimit { get; set; }



        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }


        public AppSettings Cfg { get; set; }

        public List<LeadTarget> Targets { get; set; }

        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }

        public List<string> ListIdsStr { get; set; }



        public int JmlInsert { get; set; }

        public int JmlUpdate { get; set; }

        public int JmlIgnored { get; set; }


        /// <summary>
        /// Stored as UTC. It changes only in the constructor and in SetData, not when other
        /// properties are assigned.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Page and scroll counters are 1-based and start at 1, not 0.
            Page = 1;
            ScrollKe = 1;

            IsProcessing = false;
            IsStopScroll = false;


            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            // SetData never replaces these two id lists or resets the Jml counters.
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            


            LastUpdate = DateTime.UtcNow;


        }

        


        /// <summary>
        /// Stores the caller's lists by reference without copying them, so later changes to them
        /// show up here, and a null argument leaves the property null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }

    }
}
