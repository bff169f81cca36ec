/*
 * Marker attribute applicable only to properties; it carries no data.
 */
using System;

namespace SelvoLio.HM3
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AutoCompleteIgnoreAttribute : Attribute { }
}
