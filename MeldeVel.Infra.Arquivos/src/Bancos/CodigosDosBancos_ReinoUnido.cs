/*
 * Bank code for the United Kingdom, stored as a three-digit string.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_ReinoUnido
    {
        #region Fields
        public const string CITIBANK = "499";
        #endregion Fields
    }
}
