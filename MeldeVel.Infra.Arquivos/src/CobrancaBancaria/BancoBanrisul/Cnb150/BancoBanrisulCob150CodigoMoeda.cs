/*
 * Two-character currency codes exposed as string constants for fixed-width fields.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class BancoBanrisulCob150CodigoMoeda
    {
        public const string UFIR = "01";
        public const string REAL = "03";
    }
}
