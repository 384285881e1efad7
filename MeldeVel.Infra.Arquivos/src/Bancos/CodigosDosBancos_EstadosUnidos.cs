/*
 * Bank codes for the United States, both stored as three-digit strings.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_EstadosUnidos
    {
        #region Fields
        public const string BANCO_JPMORGAN = "363";
        public const string CITIBANK = "388";

        #endregion Fields
    }
}
