/*
 * Two-character registration-type codes: not informed, then the CPF or CNPJ of the cedente and of
 * the sacador, numbered 01 to 04.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik {
    public class TipoInscriacaoBancoIxmevik {
        public const string NaoInformado = "00";
        public const string CpfDoCedente = "01";
        public const string CnpjDoCedente = "02";
        public const string CpfDoSacador = "03";
        public const string CnpjDoSacador = "04";
    }
}
