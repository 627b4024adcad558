/*
 * Pairs an activity date with a flag saying whether it is closed.
 */
using System;

namespace eDAL
{
    public class DateHelperModel
    {
        public DateTime ActivityDate { get; set; }
        public bool IsClosed { get; set; }
    }
}
