/*
 * String codes for the payer's registration type: not informed, CPF or CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis
{
    public class TipoInscricaoFromtis
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
    }
}
