/*
 * Marker attribute that carries no data and only tags what it is applied to.
 */
using System;


namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public class TstIgnoreAttribute : Attribute
    {
        public TstIgnoreAttribute()
        {
        }
    }
}
