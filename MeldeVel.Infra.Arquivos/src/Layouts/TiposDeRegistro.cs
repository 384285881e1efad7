/*
 * Record-type codes for file lines, kept as strings because the field is text and some codes have
 * two digits. Several names share one value, so a code alone does not say which record a line is.
 */
namespace MeldeVel.Infra.Arquivos.Layouts
{
    public static class TiposDeRegistro
    {
        public const string REGISTRO_HEADER_DO_ARQUIVO = "0";
        /// <summary>
        /// Equal to REGISTRO_OPCIONAL_ZERO_UM; "01" and "0" differ as strings, so this never
        /// matches the one-character header code.
        /// </summary>
        public const string REGISTRO_HEADER_DO_ARQUIVO01 = "01";
        public const string REGISTRO_TRAILER_DO_ARQUIVO = "9";
        public const string REGISTRO_HEADER_DO_LOTE = "1";
        public const string REGISTRO_DETALHE_DO_LOTE = "3";
        public const string REGISTRO_TRAILER_DO_LOTE = "5";
        /// <summary>
        /// REGISTRO_DETALHE1 equals REGISTRO_HEADER_DO_LOTE, and DETALHE3 and DETALHE5 equal the
        /// lote detail and trailer codes.
        /// </summary>
        public const string REGISTRO_DETALHE1 = "1";
        public const string REGISTRO_DETALHE2 = "2";
        public const string REGISTRO_DETALHE3 = "3";
        public const string REGISTRO_DETALHE4 = "4";
        public const string REGISTRO_DETALHE11 = "11";
        public const string REGISTRO_DETALHE5 = "5";
        public const string REGISTRO_DETALHE6 = "6";
        public const string REGISTRO_DETALHE7 = "7";
        public const string REGISTRO_DETALHE8 = "8";
        public const string REGISTRO_DETALHE77 = "77";
        public const string REGISTRO_DETALHE85 = "85";
        public const string REGISTRO_DETALHE88 = "88";
        /// <summary>
        /// The optional codes 2 to 5 repeat the plain detail values, so a switch cannot use both as
        /// case labels.
        /// </summary>
        public const string REGISTRO_DETALHE2_OPCIONAL = "2";
        public const string REGISTRO_DETALHE3_OPCIONAL = "3";
        public const string REGISTRO_DETALHE4_OPCIONAL = "4";
        public const string REGISTRO_DETALHE5_OPCIONAL = "5";
        /// <summary>
        /// Observações estornos
        /// </summary>
        public const string REGISTRO_OPCIONAL_CINQUENTA_E_DOIS = "52";
        public const string REGISTRO_OPCIONAL_CINQUENTA_E_TRES = "53";
        /// <summary>
        /// Observações lançamentos
        /// </summary>
        public const string REGISTRO_OPCIONAL_ZERO_UM = "01";
        public const string REGISTRO_OPCIONAL_ZERO_DOIS = "02";
        public const string REGISTRO_OPCIONAL_ZERO_TRES = "03";
        public const string REGISTRO_OPCIONAL_SESSENTA_E_CINCO = "65";
    }
}
