/*
 * Implements IMsgException by passing each exception to MessageExceptionForm for display.
 */
using Obberel.UI.Helpers;

namespace MeldeVel.UI.Utilitarios
{
    internal class MsgException :IMsgException
    {
        public void Show(System.Exception exception)
        {
            MessageExceptionForm.Show(exception);
        }

    }
}
