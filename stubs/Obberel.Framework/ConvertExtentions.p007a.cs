// Stand-in for Obberel.Framework's conversion helpers (added for 007's discount dialog): the percentage check.
using System;

namespace Obberel.Framework
{
    public static partial class ConvertExtentions
    {
        /// <summary>Throws when the value is not a percentage, that is outside 0 to 100.</summary>
        public static void ThowExceptionIfNotPercentValue(this decimal value)
        {
            if (value < 0m || value > 100m)
                throw new Exception($"O valor {value} não é um percentual válido (de 0 a 100).");
        }
    }
}
