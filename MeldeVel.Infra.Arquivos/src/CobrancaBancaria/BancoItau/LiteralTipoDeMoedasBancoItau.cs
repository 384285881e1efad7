/*
 * Holds a constant with the literal name of the currency type.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau
{
    public class LiteralTipoDeMoedasBancoItau
    {
        public const string REAL = "REAL";
    }
}
