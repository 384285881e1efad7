/*
 * Declares configuration checks: whether multi-branch is enabled, for the current database or a
 * named one, which database version is in use, and whether a database or a table exists.
 */
namespace MeldeVel.Dominio.Sbo
{
    public interface IServicoDeConfiguracoesDoSap
    {
        bool MultiFilialEstaHabilitado();
        bool MultiFilialEstaHabilitado(string bancoDeDados);
        VersaoDeBancoDeDados ObterVersaoDoBancoDeDados();
        bool ExisteOBancoDeDados(string bancoDeDados);
        bool ExisteATabelaNoBancoDeDados(string bancoDeDados, string tabela);
    }
}
