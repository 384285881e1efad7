/*
 * One-character string codes for installment scheduling: fixed date, periodic or business day.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class IndicadorDeFormaDeParcelamentoCaixa
    {
        public const string DataFixa = "1";
        public const string Periodico = "2";
        public const string DiaUtil = "3";
    }
}
