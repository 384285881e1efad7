/*
 * Helpers for BackgroundWorker progress. StepProgress packs a total and a formatted message into a
 * Tuple<int, string> user state, GetUserStatOrDefault unpacks it with a fallback, and the
 * cancellation check throws to end the work.
 */
using System;
using System.ComponentModel;

namespace MeldeVel.UI.Comum.BarrasDeProgesso
{
    public static class ExtensoesDaBarraDeProgresso
    {
        public static void StepProgress(this BackgroundWorker worker, int percentage, int totalPercentage, string message, params object[] paramValues)
        {
            // percentage is used as a step position, not a percent.
            worker?.ReportProgress(percentage, new Tuple<int, string>(totalPercentage, string.Format(message, paramValues)));
        }

        public static Tuple<int, string> GetUserStatOrDefault(this object userState, int defultMaximum = 100)
        {
            return userState as Tuple<int, string> ?? new Tuple<int, string>(defultMaximum, "Não foi possível determinar o progresso");
        }

        public static void ThowIfTherIsCancelationPeding(this BackgroundWorker worker)
        {
            if (worker == null) return;
            if (worker.CancellationPending) throw new Exception("Processo foi cancelado pelo usuário !");
        }
    }
}
