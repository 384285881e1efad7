/*
 * Supplies one shared handler factory for BaseIntegracaoWebHook subclasses; the handler scan in
 * the base constructor runs when the instance is first requested.
 */
namespace MeldeVel.Infra.Arquivos.WebHook
{
    public class FabricaDeIntegracaoWebHook : ManipuladorIntegracaoWebHook<BaseIntegracaoWebHook>
    {
        
        public FabricaDeIntegracaoWebHook()
        {         
        }
        
        private static FabricaDeIntegracaoWebHook _fabricaDeIntegracaoWebHook;
        
        public static FabricaDeIntegracaoWebHook ObtenhaInstancia()
        {
            return _fabricaDeIntegracaoWebHook ?? (_fabricaDeIntegracaoWebHook = new FabricaDeIntegracaoWebHook());
        }       
    }
}
