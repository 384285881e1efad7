/*
 * Two-digit credit status codes "00" to "03" that key the rows of the Accesstage credit status
 * table.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public static class TipoStatusTransacaoAccesstage
    {
        public const string Previsto = "00";
        public const string Liquidado = "01";
        public const string LiquidadoAcelerado = "02";
        public const string LiquidadoAntecipado = "03";
    }
}
