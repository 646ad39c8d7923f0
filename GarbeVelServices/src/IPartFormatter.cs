/*
 * Exposes one read-only IFormatProvider for callers that format values with it.
 */
using System;

namespace GarbeVelServices
{

    public interface IPartFormatter
    {
        IFormatProvider PartFormatter { get; }
    }
}
