/*
 * Declares storage for the single Parametro instance, with separate include and update rather than
 * one save.
 */
namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public interface ITodosOsParametros
    {
        Parametro Obter();

        void Incluir(Parametro parametro);
        void Atualizar(Parametro parametro);
        void Remover(Parametro parametro);
    }
}
