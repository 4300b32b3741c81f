using System;

namespace Pelraro.Jalmenia.Common.CodeDecode
{
    /// <summary>
    /// The effective date relationship between a date and a reference date.
    /// </summary>
    [Flags]
    public enum EffectiveDateDecodeStatus : byte
    {
        /// <summary>
        /// No statuses selected.
        /// </summary>
        None = 0,

        /// <summary>
        /// When the date is before the reference date.
        /// </summary>
        Expired = (1 << 0),

        /// <summary>
        /// When the date is after the reference date.
        /// </summary>
        Pending = (1 << 1),

        /// <summary>
        /// When the same date is found.
        /// </summary>
        Valid = (1 << 2),

        /// <summary>
        /// A combination of all statuses (not the sum total of all statuses). Meant for human consumption; equivalent
        /// to the string "all".
        /// </summary>
        All = (Expired | Pending | Valid),
    }
}
