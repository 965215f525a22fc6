/*
 * A plain pair of name and type strings, with no logic.
 */
using System;

namespace Obsalin
{
    public class LeadTarget
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
