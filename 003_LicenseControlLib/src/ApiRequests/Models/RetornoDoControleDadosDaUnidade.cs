/*
 * Unit-control response. The quantidade_da_unidade alias matches the JSON key and stores into
 * QuantidadeDaUnidade, which stays 0 when the key is absent.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDoControleDadosDaUnidade : RetornoDaLicenca
    {
        public string Unidade { get; set; }

        public int QuantidadeDaUnidade { get; set; }

        public int quantidade_da_unidade
        {
            get { return QuantidadeDaUnidade; }
            set { QuantidadeDaUnidade = value; }
        }
    }
}
