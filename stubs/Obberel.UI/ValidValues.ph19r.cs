// Stand-in for the maker's Obberel.UI library (not published): an enum added to a combo's valid values is kept as its
// number, as the form binder selects and reads it (a cast back to the enum unboxes it).
using System;

namespace Obberel.UI
{
    public partial class ValidValues
    {
        public ValidValue Add(Enum value, string description) => Add(Convert.ToInt32(value), description);
    }
}
