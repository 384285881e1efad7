/*
 * Inscription type codes as text: 1 and 2 are the cedente's CPF or CNPJ, and 3 and 4 are the
 * sacador's.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF
{
    public class TipoInscriacaoBancoItauIxmevik
    {
        public const string NaoInformado = "0";
        public const string CpfDoCedente = "1";
        public const string CnpjDoCedente = "2";
        public const string CpfDoSacador = "3";
        public const string CnpjDoSacador = "4";
    }
}
