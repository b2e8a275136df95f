using System;
using System.Diagnostics.CodeAnalysis;

namespace GARVEVEX.Foundation.Core.Attributes
{
    /// <summary>
    /// Code with this decoration is subject to linker manipulation.
    /// It can be tree shaken and obfuscated. Place this attribute on code
    /// that we don't want manipulated.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// The attribute holds no logic; AllMembers and Conditional are only stored, for whatever
        /// reads the attribute.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;

        public PreserveAttribute(bool allMembers, bool conditional)
        {
            AllMembers = allMembers;
            Conditional = conditional;
        }

        public PreserveAttribute()
        {
        }
    }
}
