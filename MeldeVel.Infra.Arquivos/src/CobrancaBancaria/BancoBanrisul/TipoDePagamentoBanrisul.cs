/*
 * Payment type codes as strings: "1" for total, "2" for partial.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class TipoDePagamentoBanrisul
    {
        public const string Total = "1";
        public const string Parcial = "2";
    }
}
