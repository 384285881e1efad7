/*
 * Maps the reply to a Justa merchant onboarding request: the establishment data returned, its
 * address, owner and bank account, and its plans. id is the identifier assigned to the new record.
 * Limits and dates are plain strings, so any arithmetic or date logic must parse them first.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento.Retornos
{
    using System.Collections.Generic;

    public class RetornoSucessoCredenciarJustaOnBoarding
    {
        public string integratorId { get; set; }
        public string tradeName { get; set; }
        public string aliasName { get; set; }
        public string corporateName { get; set; }
        public string legalDocument { get; set; }
        public string businessActivityId { get; set; }
        public string type { get; set; }
        public string constitutionDate { get; set; }
        /// <summary>
        /// The onboarding address uses postalCode, cityName and stateName, which differ from the
        /// zipCode, city and state of the payment link address type.
        /// </summary>
        public AddressJustaOnBoarding address { get; set; }
        public OwnerJustaOnBoarding owner { get; set; }
        public AccountBankJustaOnBoarding accountBank { get; set; }
        public string cnae { get; set; }
        /// <summary>
        /// The three web limits arrive as text and are not converted to numbers here.
        /// </summary>
        public string globalLimitWeb { get; set; }
        public string dailyLimitWeb { get; set; }
        public string transactionLimitWeb { get; set; }
        public List<PlansJustaOnBoarding> plans { get; set; }
        public string id { get; set; }
    }

    public class AddressJustaOnBoarding
    {
        public string street { get; set; }
        public string number { get; set; }
        public string postalCode { get; set; }
        public string district { get; set; }
        public string cityName { get; set; }
        public string stateName { get; set; }
        public string complement { get; set; }
    }

    public class OwnerJustaOnBoarding
    {
        public string name { get; set; }
        public string email { get; set; }
        public string legalDocument { get; set; }
        public string cellphone { get; set; }
        public string birthdate { get; set; }
        public string phone { get; set; }
        public string rg { get; set; }
        public string whatsapp { get; set; }
    }

    /// <summary>
    /// Both bankId and bankCode are kept because the reply may carry either one.
    /// </summary>
    public class AccountBankJustaOnBoarding
    {
        public string bankId { get; set; }
        public string agency { get; set; }
        public string number { get; set; }
        public string dv { get; set; }
        public string ownerName { get; set; }
        public string type { get; set; }
        public string legalDocument { get; set; }
        public string operation { get; set; }
        public string bankCode { get; set; }

    }

    public class PlansJustaOnBoarding
    {
        public string id { get; set; }
        public string type { get; set; }
    }
}
