/*
 * Groups two string constants, "1600" and "6250", for callers to reference by name.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240
{
    public class DensidadeArquivoBancoVotorantimCbo240
    {
        public const string BPI_1600 = "1600";
        public const string BPI_6250 = "6250";
    }
}
