/*
 * Holds a single shared handler registry for BaseExtratoBancarioOnline, created on the first
 * ObtenhaInstancia call, so the assembly scan in the base constructor runs once.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public class FabricaDeExtratoBancarioOnline : ManipuladorExtratoBancarioOnline<BaseExtratoBancarioOnline>
    {
        #region Campos Privados

        private static FabricaDeExtratoBancarioOnline _fabricaExtratoBancarioOnline;

        public static FabricaDeExtratoBancarioOnline ObtenhaInstancia()
        {
            return _fabricaExtratoBancarioOnline ?? (_fabricaExtratoBancarioOnline = new FabricaDeExtratoBancarioOnline());
        }
        #endregion
    }
}
