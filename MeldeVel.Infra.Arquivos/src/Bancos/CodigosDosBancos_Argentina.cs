/*
 * Bank code for Argentina, stored as a three-digit string so the leading zero is kept.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_Argentina
    {
        #region Fields
        public const string BANCO_CITIBANK = "016";
        #endregion Fields
    }
}
