/*
 * Layout codes for the registration type of a payer or assignor: none, CPF or CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    public class TipoInscricaoBancoItauCob444Frts
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
