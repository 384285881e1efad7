/*
 * Bank code for Mexico, stored as a three-digit string so the leading zeros are kept.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class CodigosDosBancos_Mexico
    {
        #region Fields
        public const string CITIBANAMEX = "002";
        #endregion Fields
    }
}
