/*
 * One-character registration-type codes: none, CPF, CNPJ, or the sacador's CPF or CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBmp
{
    public class TipoInscriacaoBancoBmp
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
