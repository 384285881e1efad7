/*
 * Pix charge states numbered 0 to 3; the default value is Ativa.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums
{
    public enum StatusPixEnum
    {
        Ativa,
        Concluida,
        RemovidaUsuarioRecebedor,
        RemovidaPeloPsp
    }
}
