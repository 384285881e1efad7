/*
 * Two-character Accesstage record type codes: header "00", trailer "99", and detail records for
 * sales, payments and adjustments or cancellations.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    public static class TipoDeRegistroAccesstage
    {
        public const string REGISTRO_00_HEADER = "00";
        public const string REGISTRO_05_DETALHE_VENDA = "05";
        public const string REGISTRO_11_DETALHE_PAGAMENTO = "11";
        public const string REGISTRO_12_DETALHE_AJUSTE_CANC = "12";
        public const string REGISTRO_99_TRAILER = "99";
    }
}
