/*
 * Holds three string constants for Itaú CNAB 400 flash code types.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400
{
    public class TipoDeCodigoFlashItau400
    {
        public const string Flash_LUT = "LUT";
        public const string Flash_NPK = "NPK";
        public const string Flash_KWH = "KWH";
    }
}
