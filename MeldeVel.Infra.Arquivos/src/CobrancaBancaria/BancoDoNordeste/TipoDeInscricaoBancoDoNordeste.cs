/*
 * Two-digit payer registration type codes, chosen by ObterTipoDeInscricao.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste
{
    public class TipoDeInscricaoBancoDoNordeste
    {
        public const string Cpf = "01";
        public const string Cnpj = "02";
    }
}
