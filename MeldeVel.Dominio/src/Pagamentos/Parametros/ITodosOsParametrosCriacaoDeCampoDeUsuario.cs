/*
 * Declares creation of user fields driven by a Parametro instance.
 */
namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public interface ITodosOsParametrosCriacaoDeCampoDeUsuario
    {
        void CriarCamposDeUsuario(Parametro parametro);
    }
}
