/*
 * Bank code for Chile, stored as a three-digit string so the leading zero is kept.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_Chile
    {
        #region Fields
        public const string CITIBANK = "033";
        #endregion Fields
    }
}
