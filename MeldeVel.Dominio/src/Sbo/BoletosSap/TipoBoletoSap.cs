/*
 * String codes for the two boleto kinds, TipoBoletoReceber and TipoBoletoPagar.
 */
namespace MeldeVel.Dominio.Sbo.BoletosSap
{
    public class TipoBoletoSap
    {
        public const string TipoBoletoReceber = "I";
        public const string TipoBoletoPagar = "O";
    }
}
