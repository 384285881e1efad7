/*
 * Holds two fixed service-type names as string constants for Caixa CNAB 150 processing.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class TipoDeServicoBancoCaixa
    {
        public const string DEBITOAUTOMATICO = "DEBITO AUTOMATICO";
        public const string FOLHAPAGAMENTO = "FOLHA PAGAMENTO";
    }
}
