namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval
{
    /// <summary>
    /// Constante para todos os codigos Camara Compensadora Febraban
    /// </summary>
    public class CodigoCamaraCompensadoraFebraban
    {
        /// <summary>
        /// The codes are strings so that leading zeros survive; an int would turn "018" into 18.
        /// </summary>
        public const string CamaraCompensadoraParaDoc = "700";
        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaCodigoIspbInstituicaoFinanceira = "988";
    }

    /// <summary>
    /// Constantes para o tipo de movimento Daycoval
    /// </summary>
    public class TipoDeMovimentoDaycoval
    {
        /// <summary>
        /// These movement codes are single-digit ints.
        /// </summary>
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
