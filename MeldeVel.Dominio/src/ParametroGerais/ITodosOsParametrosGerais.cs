/*
 * Declares the store of ParametroGeral; Obter takes no key, so it reads a single record.
 */
namespace MeldeVel.Dominio.ParametroGerais
{
    public interface ITodosOsParametrosGerais
    {
        ParametroGeral Obter();
        void Incluir(ParametroGeral parametro);
        void Atualizar(ParametroGeral parametro);
        void Remover(ParametroGeral parametro);
    }
}
