/*
 * Holds a settable HANA flag; IsHana returns it and IsSqlServer its negation, so any non-HANA
 * setting counts as SQL Server.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public class TiposDeConexaoComBancoDeDados : ITiposDeConexaoComBancoDeDados
    {
        public bool IsHana() => EhHana;
        public bool IsSqlServer() => !EhHana;
        public bool EhHana { get; set; }
    }
}
