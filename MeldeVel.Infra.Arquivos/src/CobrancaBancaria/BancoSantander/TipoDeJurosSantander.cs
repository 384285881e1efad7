/*
 * String codes "1" to "6" for Santander interest options: daily value, monthly rate, exempt, bank
 * permanence fee, and two tolerance variants.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander;

public class TipoDeJurosSantander
{
    public const string ValorPorDia = "1";
    public const string TaxaMensal = "2";
    public const string Isento = "3";
    public const string UtilizarComissaoPermanenciaDoBancoPorDiaDeAtraso = "4";
    public const string ToleranciaValorPorDia = "5";
    public const string ToleranciaTaxaMensal = "6";
}
