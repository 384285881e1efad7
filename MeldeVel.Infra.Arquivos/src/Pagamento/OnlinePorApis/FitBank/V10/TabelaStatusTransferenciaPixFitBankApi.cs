/*
 * Maps FitBank Pix status names to SituacaoDaOcorrenciaEnum values stored as int. Eight names fall
 * into three situations: the four before payment are Agendado, Paid and Settled are Liquidado, and
 * Cancel and Canceled are Cancelado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10
{
    public class TabelaStatusTransferenciaPixFitBankApi
    {
        /// <summary>
        /// Matches names without regard to case, so "paid" becomes "PAID" and matches "Paid",
        /// returning Liquidado. An unmatched status yields a default pair with a null Key and a
        /// Value of 0, wrapped so that HasValue is still true. A null status throws
        /// NullReferenceException.
        /// </summary>
        public KeyValuePair<string, int>? ObterStatusPor(string status)
        {
            return ObterSatus().FirstOrDefault(c => c.Key.ToUpper() == status.ToUpper());
        }

        /// <summary>
        /// Builds a new dictionary on each call, so callers may change the result without affecting
        /// later lookups.
        /// </summary>
        public Dictionary<string, int> ObterSatus()
        {
            return new Dictionary<string, int>
            {
                { "Created", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "CanBeRegister", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "Registering", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "Registered", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "Paid", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "Settled", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "Cancel", SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
                { "Canceled", SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
            };
        }
    }
}
