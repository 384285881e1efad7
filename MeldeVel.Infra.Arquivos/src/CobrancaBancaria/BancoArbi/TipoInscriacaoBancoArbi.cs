/*
 * Holds bank inscription-type codes as string constants: not informed, CPF, CNPJ and others.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi
{
    public class TipoInscriacaoBancoArbi
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string Outros = "9";
    }
}
