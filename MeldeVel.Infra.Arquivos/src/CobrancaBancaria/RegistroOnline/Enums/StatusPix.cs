/*
 * Pix status texts as upper-case, underscore-joined string constants, so matching against status
 * text must be exact; a change in case or spelling stops a match.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums
{
    public static class StatusPix
    {
        public const string Ativo = "ATIVA";
        public const string Concluida = "CONCLUIDA";
        public const string EmProcessamento = "EM_PROCESSAMENTO";
        public const string NaoRealizado = "NAO_REALIZADO";
        public const string Devolvida = "DEVOLVIDO";
        public const string RemovidaUsuarioRecebedor = "REMOVIDA_PELO_USUARIO_RECEBEDOR";
        public const string RemovidaPeloPsp = "REMOVIDA_PELO_PSP";
    }
}
