/*
 * Abstract base for remittance-file generators. LayoutsDeAdminCredito finds its direct subclasses
 * by reflection and creates an instance of each.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public abstract class BaseGerarArquivoRemessaAdminCredito : BaseServicosFileHelpers
    {
        protected BaseGerarArquivoRemessaAdminCredito()
        {
        }
    }
}
