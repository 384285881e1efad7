/*
 * Carries data about one document or installment between callers as a plain object. Every member
 * is an auto-property except GetZeroIfNotInstallment, and the class has no base class, so nothing
 * here reads from or writes to a table.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using Obberel.DI;
using System;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public class DocOrInstallment
    {
        public BoeDocTypeEnum BoeDocTypeEnum { get; set; }
        public int DocEntry { get; set; }
        public int InstallmentId { get; set; }
        public string CompanyDb { get; set; }
        public int CompanyId { get; set; }
        public string ModelNfmCode { get; set; }
        /// <summary>
        /// Indica quantas tentativas o gerador de boletos terá de gerar este boleto antes de desistir.
        /// </summary>
        public int AttemptToGenerateBoe { get; set; }

        public string CardCode { get; set; }
        public string SeriesStr { get; set; }
        public string Serial { get; set; }

        public bool BoeSavedByService { get; set; }
        public bool DanfePrintedByService { get; set; }
        public string CardName { get; set; }
        public DateTime InstallmentDueDate { get; set; }
        public ContractBank ContractBank { get; set; }
        public string PeyMethod { get; set; }
        public string Project { get; set; }

        /// <summary>
        /// Returns 0 in every case; it reads none of the properties, including InstallmentId.
        /// </summary>
        public int GetZeroIfNotInstallment()
        {
            return 0;
        }

    }
}
