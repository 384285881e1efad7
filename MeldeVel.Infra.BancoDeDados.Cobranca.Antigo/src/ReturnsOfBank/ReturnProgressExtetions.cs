/*
 * Provides BackgroundWorker helpers for reporting progress and checking cancellation. The progress
 * user state is a Tuple of total percentage and formatted message, and GetUserStatOrDefault reads
 * that same shape on the receiving side. Both worker helpers do nothing when the worker is null.
 */
using System;
using System.ComponentModel;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public static class ReturnProgressExtetions
    {
        public static void StepProgress(this BackgroundWorker worker, int percentage, int totalPercentage, string message, params object[] paramValues)
        {
            if (worker == null)
                return;

            // Message is formatted with string.Format here, so braces in it must match paramValues
            // or formatting throws.
            worker.ReportProgress(percentage, new Tuple<int, string>(totalPercentage, string.Format(message, paramValues)));
        }

        public static Tuple<int, string> GetUserStatOrDefault(this object userState, int defultMaximum = 100)
        {
            // Any user state that is not that tuple, including null, becomes the given maximum
            // (default 100) with a generic message.
            return userState as Tuple<int, string> ?? new Tuple<int, string>(defultMaximum, "Não foi possível determinar o progresso");
        }

        public static void ThowIfTherIsCancelationPeding(this BackgroundWorker worker)
        {
            if (worker == null)
                return;

            // Turns a pending cancellation into an ordinary Exception, so callers must catch it to
            // stop cleanly.
            if (worker.CancellationPending)
                throw new Exception("Processo foi cancelado pelo usuário !");
        }
    }
}
