/*
 * Inscription type codes: "0" for none, then CPF and CNPJ, then CPF and CNPJ of the sacador.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class TipoInscriacaoBancoPine
    {
        public const string NaoInformado = "0";
        public const string Cpf = "1";
        public const string Cnpj = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
