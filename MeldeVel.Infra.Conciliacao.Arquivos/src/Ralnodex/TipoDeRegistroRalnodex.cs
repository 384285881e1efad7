/*
 * One-character Ralnodex record type codes: "0" header, "9" trailer, the rest detail records.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    public static class TipoDeRegistroRalnodex
    {
        public const string REGISTRO_0_HEADER = "0";
        /// <summary>
        /// The letter codes "D" and "E" are values separate from the digit codes "1" and "2",
        /// despite the shared numbers in their names.
        /// </summary>
        public const string REGISTRO_1_DETALHE_D = "D";
        public const string REGISTRO_2_DETALHE_E = "E";
        public const string REGISTRO_1_DETALHE_RO = "1";
        public const string REGISTRO_2_DETALHE_CV = "2";
        public const string REGISTRO_3_DETALHE_OP_RECEBIVEIS = "3";
        public const string REGISTRO_5_DETALHE_OP_ANTECIPACAO = "5";
        public const string REGISTRO_6_DETALHE_RO_ANTECIPADO = "6";
        public const string REGISTRO_7_DETALHE_DEBITO_RO_ANTECIPADO = "7";
        public const string REGISTRO_8_DETALHE_PIX = "8";
        public const string REGISTRO_9_TRAILER = "9";
    }
}
