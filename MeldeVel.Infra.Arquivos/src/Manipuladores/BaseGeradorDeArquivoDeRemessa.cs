/*
 * Empty abstract base that marks the remittance-file generators which ArquivosDeRemessa discovers
 * and creates.
 */
namespace MeldeVel.Infra.Arquivos.Manipuladores
{
    public abstract class BaseGeradorDeArquivoDeRemessa : BaseServicosFileHelpers
    {
    }
}
