/*
 * Lists the ESales VAN API request kinds, numbered 1 to 4, so zero matches no member.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales.ApiV10;
#region EnumTipoRequisicaoVanESales
public enum EnumTipoRequisicaoVanESales
{
    ListaArquivos = 1,
    UploadDeArquivos,
    MoverParaBackup,
    DownloadDeArquivos
}
#endregion EnumTipoRequisicaoVanESales
