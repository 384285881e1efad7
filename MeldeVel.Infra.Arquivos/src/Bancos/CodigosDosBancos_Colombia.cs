/*
 * Bank code for Colombia, stored as a three-digit string so the leading zeros are kept.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_Colombia
    {
        #region Fields
        public const string CITIBANK = "009";
        #endregion Fields
    }
}
