/*
 * Inscription type codes; ObterTipoDeInscricao returns only NaoInformado, Cpf and Cnpj, which are
 * later turned into int.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
    public class TipoInscriacaoBancoCresol
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
