/*
 * Groups the Banco do Nordeste instruction codes as fixed two-character strings, each named for
 * its instruction.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste
{
    public class CodigoInstrucaoBancoDoNordeste
    {
        public const string AcatarInstrucoesContidasTitulo = "05";
        public const string NaoCobrarEncargos = "08";
        public const string NaoReceberAposVencimento = "12";
        public const string CobrarComissao = "15";
    }
}
