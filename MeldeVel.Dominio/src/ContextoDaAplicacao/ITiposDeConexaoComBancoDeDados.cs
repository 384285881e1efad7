/*
 * Database flavour contract with a settable EhHana flag and two queries, IsHana and IsSqlServer.
 */
namespace MeldeVel.Dominio.ContextoDaAplicacao
{
    public interface ITiposDeConexaoComBancoDeDados
    {
        bool EhHana { get; set; }
        bool IsHana();
        bool IsSqlServer();
    }
}
