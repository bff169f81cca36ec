/*
 * Contract for holding a serial string and reporting its age.
 */
using System;

namespace SerialHolding
{
    internal interface ISerialHolder
    {
        string Serial { get; set; }

        TimeSpan GetSerialAge();
    }
}
