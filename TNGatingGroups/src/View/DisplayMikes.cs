/*
 * Pairs a name with a selected flag, both freely readable and writable.
 */
using System;

namespace TNGatingGroups.View
{
    public class DisplayMikes
    {
        public String Name { get; set; }
        public Boolean IsSelected { get; set; }
    }
}
