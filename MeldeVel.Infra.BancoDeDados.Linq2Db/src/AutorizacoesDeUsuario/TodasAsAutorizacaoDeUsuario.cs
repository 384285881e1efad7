/*
 * Repository for per-user permission entries, mapped with LinqToDB onto table "USR3" and scoped to
 * the connected company's CompanyDb. Permission calls the two-key ObterPor to read a user's entry
 * for one permission.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario
{
    public class TodasAsAutorizacaoDeUsuario : Repositorio<AutorizacaoDeUsuario>, ITodasAsAutorizacaoDeUsuario
    {
        readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodasAsAutorizacaoDeUsuario(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        /// <summary>
        /// The key is composite: UserLink plus PermId, so each user has at most one row per
        /// permission. TipoPermissaoEnum is ignored by the mapping, and only TipoPermissao maps to
        /// the Permission column.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<AutorizacaoDeUsuario>()
                .HasTableName("USR3")
                .Ignore(p => p.TipoPermissaoEnum)
                .Property(p => p.Usuario).HasColumnName("UserLink").IsPrimaryKey()
                .Property(p => p.PermissaoId).HasColumnName("PermId").IsPrimaryKey()
                .Property(p => p.TipoPermissao).HasColumnName("Permission");
        }

        /// <summary>
        /// Looks up by both key parts. Permission treats null as "no user-level entry" and falls
        /// back to the group check.
        /// </summary>
        public AutorizacaoDeUsuario ObterPor(int usuarioId, string permissaoId)
        {
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, p => p.Usuario == usuarioId && p.PermissaoId == permissaoId);
        }

        /// <summary>
        /// Returns every permission row for one user, matched on UserLink.
        /// </summary>
        public List<AutorizacaoDeUsuario> ObterPor(int usuarioId)
        {
            return ObterPor(_empresaDoSapConectada.CompanyDb, p => p.Usuario == usuarioId);
        }
    }
}
