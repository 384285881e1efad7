/*
 * Two-digit Ralnodex payment status codes, from "00" AGENDADO through "03" A_CONFIRMAR.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    public static class TipoStatusDePagamentoRalnodex
    {
        public const string AGENDADO = "00";
        public const string PAGO = "01";
        public const string ENVIADO_PARA_BANCO = "02";
        public const string A_CONFIRMAR = "03";
    }
}
