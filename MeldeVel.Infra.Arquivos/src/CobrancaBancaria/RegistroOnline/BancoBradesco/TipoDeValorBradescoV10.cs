/*
 * Numeric codes that mark whether an amount is a fixed value or a percentage.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco
{
    public class TipoDeValorBradescoV10
    {
        public const int TipoValor = 2;
        public const int TipoPercentual = 5;
    }
}
