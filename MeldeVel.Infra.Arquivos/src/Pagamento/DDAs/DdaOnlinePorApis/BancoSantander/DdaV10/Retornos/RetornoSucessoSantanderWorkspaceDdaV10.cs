/*
 * Shapes the response to the workspace POST: identifier, type, status, creation date, debit
 * accounts, tags, description, webhook URL and payment feature flags.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoSantander.DdaV10.Retornos
{
    public class RetornoSucessoSantanderWorkspaceDdaV10
    {
        /// <summary>
        /// The query code stores this id as ChaveAutenticacao3 and appends it to the base URI as
        /// /workspaces/{id}.
        /// </summary>
        public string id { get; set; }
        //PAYMENTS
        public string type { get; set; }
        public string status { get; set; }
        public DateTime creationDate { get; set; }
        /// <summary>
        /// Mirrors the mainDebitAccount object, with its branch and number, that the workspace POST
        /// body sends.
        /// </summary>
        public MainDebitAccountDda mainDebitAccount { get; set; }
        public List<AdditionalDebitAccountDda> additionalDebitAccounts { get; set; }
        public List<string> tags { get; set; }
        public string description { get; set; }
        public string webhookURL { get; set; }
        public bool pixPaymentsActive { get; set; }
        public bool barCodePaymentsActive { get; set; }
        public bool bankSlipPaymentsActive { get; set; }
        public bool bankSlipAvailableActive { get; set; }
        public bool taxesByFieldPaymentsActive { get; set; }
        public bool vehicleTaxesPaymentsActive { get; set; }
        public bool bankSlipAvailableWebhookActive { get; set; }
    }
    public class AdditionalDebitAccountDda
    {
        public string branch { get; set; }
        public string number { get; set; }
    }

    public class MainDebitAccountDda
    {
        public string branch { get; set; }
        public string number { get; set; }
    }
}
