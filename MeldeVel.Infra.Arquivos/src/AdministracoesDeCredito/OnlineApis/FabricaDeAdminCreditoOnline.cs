namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis
{
    /// <summary> 
    /// Classe responsável por devolver o objeto manipulador da 
    /// API respectiva 
    /// </summary> 
    public class FabricaDeAdminCreditoOnline : ManipuladorAdminCreditoOnline<BaseAdminCreditoOnline>
    { 
        private static FabricaDeAdminCreditoOnline _fabricaAdminCreditoOnline;

        /// <summary>
        /// Created on first call and then reused, so the assembly scan in the base constructor runs
        /// only once.
        /// </summary>
        public static FabricaDeAdminCreditoOnline ObtenhaInstancia() 
        { 
            return _fabricaAdminCreditoOnline ?? (_fabricaAdminCreditoOnline = new FabricaDeAdminCreditoOnline()); 
        }
    }
}
