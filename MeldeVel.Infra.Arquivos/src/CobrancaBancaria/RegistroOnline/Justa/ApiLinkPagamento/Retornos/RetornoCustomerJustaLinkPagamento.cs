/*
 * Maps the customer and address parts of Justa payment link responses. The same customer type is
 * used in the create response and in each payment of the query response; every field is a string.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento.Retornos
{
    public class RetornoCustomerJustaLinkPagamento
    {
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string legalDocument { get; set; }
        public RetornoAddressJustaLinkPagamento address { get; set; }
    }

    public class RetornoAddressJustaLinkPagamento
    {
        public string type { get; set; }
        public string street { get; set; }
        public string number { get; set; }
        public string complement { get; set; }
        public string district { get; set; }
        public string zipCode { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string country { get; set; }
    }
}
