/*
 * Maps status codes to Portuguese descriptions: one table covers payments, and a shorter one
 * covers transfers. Each lookup builds a fresh dictionary on every call and scans it with
 * FirstOrDefault. So an unknown or null status returns a default KeyValuePair, whose Key and Value
 * are both null. The match uses case-sensitive string equality: "COMPLETED" is found, but
 * "completed" falls through to the default.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10
{
    public class TabelaOcorrenciaPagamentoOnlineCoraV10
    {
        /// <summary>
        /// This uses the transfer table only, so "REFUNDED" finds its text here, while "APPROVED"
        /// returns the default pair.
        /// </summary>
        public  KeyValuePair<string, string> ObterOcrrenciaTransfereciaPor(string status)
        {
            return ObterTodasOcorrenciaTransferencia().FirstOrDefault(c => c.Key == status);
        }

        /// <summary>
        /// This uses the payment table only, so "REFUNDED" or "CANCELED" passed here returns the
        /// default pair with null Key and Value.
        /// </summary>
        public KeyValuePair<string, string> ObterOcrrenciaPagamentoPor(string status)
        {
            return ObterTodasOcorrenciasPagamento().FirstOrDefault(c => c.Key == status);
        }

        /// <summary>
        /// A new dictionary is built on each call, so a caller that changes the result does not
        /// affect later lookups.
        /// </summary>
        public Dictionary<string, string> ObterTodasOcorrenciasPagamento()
        {
            return new Dictionary<string, string>() {
                { "INITIATED", "O pagamento foi iniciado"},
                { "CREATED", "O pagamento foi criado"},
                { "COMPLETED", "O pagamento foi realizado com sucesso." },
                { "ERROR", "Houve um erro ao tentar executar o pagamento." },
                { "REPROVED", "O pagamento iniciado pela API foi reprovado pelo cliente." },
                { "APPROVED","O pagamento iniciado pela API foi aprovado pelo cliente. " },
                { "EXPIRED", "Prazo para aprovação ou rejeição do pagamento expirou." },
                { "DENIED", "Pagamento foi rejeitado no aplicativo pelo cliente" },
            };
        }

        /// <summary>
        /// There are four transfer statuses here. "INITIATED" and "COMPLETED" also appear in the
        /// payment table, but each table has its own wording.
        /// </summary>
        public Dictionary<string, string> ObterTodasOcorrenciaTransferencia()
        {
            return new Dictionary<string, string>() {
                { "INITIATED", "Transferência foi iniciada"},
                { "REFUNDED", "Transferência foi estornada "},
                { "CANCELED", "Transferência foi cancelada "},
                { "COMPLETED", "Transferência foi concluída" },

            };
        }

    }

}
