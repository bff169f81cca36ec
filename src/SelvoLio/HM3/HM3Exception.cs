/*
 * Plain Exception subclass with only a parameterless constructor and a message constructor.
 */
using System;

namespace SelvoLio.HM3
{
    public class HM3Exception : Exception
    {
        public HM3Exception()
        {
        }

        public HM3Exception(string message)
            : base(message)
        {
        }
    }
}
