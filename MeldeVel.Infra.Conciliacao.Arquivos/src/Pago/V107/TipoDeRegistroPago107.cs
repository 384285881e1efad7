/*
 * First-character record types of Pago V107 lines: "0" header, "9" trailer, and "1" to "4" detail
 * records that share one class and are later split into sales, cancellations, adjustments and
 * payments.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    public class TipoDeRegistroPago107
    {
        public const string TipoDeRegistroHeader = "0";
        public const string TipoDeRegistroTransacao = "1";
        public const string TipoDeRegistroCancelamento = "2";
        public const string TipoDeRegistroAjuste = "3";
        public const string TipoDeRegistroPagamento = "4";
        public const string TipoDeRegistroTrailer = "9";
    }
}
