// Stand-in for Obberel.UI's ValidValues (added for 002's admin screen): a value given as a number (an enum's code) is
// kept as its text, as the combo's values are.
using System;
using System.Globalization;

namespace Obberel.UI
{
    public partial class ValidValues
    {
        public ValidValue Add(object value, string description) => Add(Convert.ToString(value, CultureInfo.InvariantCulture), description);
    }
}
