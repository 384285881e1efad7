/*
 * Wraps ProcessoVanEnum from the infrastructure files in BaseParaEnumerador, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using VansOnlinePorApiArquivos = MeldeVel.Infra.Arquivos.VansOnlinePorApi;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Enums
{
    public class ProcessoVan : BaseParaEnumerador<VansOnlinePorApiArquivos.ProcessoVanEnum>
    { }
}
