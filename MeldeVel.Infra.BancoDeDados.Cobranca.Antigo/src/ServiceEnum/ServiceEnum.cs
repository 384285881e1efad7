/*
 * Kinds of generic service jobs and the statuses those jobs pass through.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ServiceEnum
{
    public enum ProcessGenericServiceEnum
    {
        None = 0,
        GenereteBoe = 1,
        SendEmail = 2,
        PrintBoe = 3,
        PrintDanfe = 4
    }

    public enum StatusGenericServiceEnum
    {
        None = 0,
        Pending = 1,
        Send = 2,
        Error = 3,
        NotGenerate = 4,
        /// <summary>
        /// Sended and SendError are aliases of 2 and 3, so ToString on those values may return
        /// either name.
        /// </summary>
        Sended = Send,
        SendError = Error,
        Canceled = 5
    }
}
