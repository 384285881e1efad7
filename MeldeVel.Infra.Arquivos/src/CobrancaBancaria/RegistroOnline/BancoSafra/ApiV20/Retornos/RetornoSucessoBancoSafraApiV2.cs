/*
 * Success reply of a boleto registration. The registration flow copies only numero, as
 * NossoNumero, and linhaDigitavel onto the document; the other fields are carried but not read
 * there.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV10.Retornos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSafra.ApiV20.Retornos
{
    public class RetornoSucessoBancoSafraApiV2
    {
        public string numero { get; set; }
        public string numeroCarteira { get; set; }
        public string numeroVariacaoCarteira { get; set; }
        public string codigoCliente { get; set; }
        public string linhaDigitavel { get; set; }
        public string codigoBarraNumerico { get; set; }
        public string numeroContratoCobranca { get; set; }
        public Beneficiario beneficiario { get; set; }
        public string quantidadeOcorrenciasNegativacao { get; set; }
    }
}
