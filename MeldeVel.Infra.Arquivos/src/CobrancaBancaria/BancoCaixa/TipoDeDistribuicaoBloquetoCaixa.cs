/*
 * String codes "0" to "4" for boleto delivery: posted by the beneficiary or the bank, sent to the
 * agency, or sent by email or SMS.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa
{
    public class TipoDeDistribuicaoBloquetoCaixa
    {
        public const string PostagemPeloBeneficiario = "0";
        public const string PostagemPeloBanco = "1";
        public const string EnviadoParaAgencia = "2";
        public const string PagadorViaEmail = "3";
        public const string PagadorViaSms = "4";
    }
}
