/*
 * Converts between SAP Business One's Y/N text flags and the eYesNo enum, which adds None for
 * values that are neither.
 */
namespace Obberel.DI.B1
{
    /// <summary>SAP Business One's Y/N flags.</summary>
    public enum eYesNo
    {
        None = 0,
        No = 1,
        Yes = 2,
        no = No,
        yes = Yes
    }

    public static class YesNoClass
    {
        /// <summary>
        /// None, or any undefined value, gives null rather than "N".
        /// </summary>
        public static string ToYesNoString(eYesNo value) => value == eYesNo.Yes ? "Y" : value == eYesNo.No ? "N" : null;

        public static string ToYesNoString(bool value) => value ? "Y" : "N";

        public static eYesNo ToYesNo(string value) => value == "Y" ? eYesNo.Yes : value == "N" ? eYesNo.No : eYesNo.None;
    }
}
