// Stand-in for the maker's Obberel.UI helper class UtilityUiExtentions that 007's payment-return screen calls:
// ConfirmQuertion asks a yes/no question on a form, as the form's own ConfirmQuertion does.
namespace Obberel.UI.Helpers.Extentions
{
    public static class UtilityUiExtentions
    {
        public static bool ConfirmQuertion(this Form form, string question) => form.ConfirmQuertion(question);
    }
}
