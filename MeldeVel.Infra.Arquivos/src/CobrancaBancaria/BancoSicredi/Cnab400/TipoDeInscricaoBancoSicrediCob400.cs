/*
 * Holds the two-character registration type codes, 01 for CPF and 02 for CNPJ.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    public class TipoDeInscricaoBancoSicrediCob400
    {
        public const string TipoInscricaoCpf = "01";
        public const string TipoInscricaoCnpj = "02";
    }
}
