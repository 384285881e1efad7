/*
 * Lists the Nexxera Skyline API request kinds, numbered 1 to 6 in declaration order, so zero
 * matches none.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10;
#region EnumTipoRequisicaoVan
public enum EnumTipoRequisicaoVanNexxera
{
    ListaArquivos = 1,

    SolicitarDownloads,

    //Downloads de Arquivos
    RealizarDownloads,

    SolicitarUpload,

    RealizarUpload,

    RedisponibilizarDownload,
}
#endregion EnumTipoRequisicaoVan
