/*
 * Defines the single Pago statement option, code V1.07, with its display text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago
{
    public static class TipoOpcaoExtratoPago
    {
        public const string ExtratoEletronicoPagoV107 = "V1.07";
        public const string DescricaoExtratoEletronicoPagoV107 = "Extrato Eletrônico Pago V1.07";
    }
}
