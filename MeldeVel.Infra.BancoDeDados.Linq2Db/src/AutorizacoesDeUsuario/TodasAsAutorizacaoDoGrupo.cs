/*
 * Reads group permissions from table UGR1 through the company database in _empresaDoSapConectada,
 * not the logged company used by the other repositories. The fluent mapping declares GroupLink and
 * PermId as a composite key, maps TipoPermissao to Permission and leaves TipoPermissaoEnum
 * unmapped. The two ObterPor overloads query by the full key or by group alone.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario
{
    public class TodasAsAutorizacaoDoGrupo : Repositorio<AutorizacaoDoGrupo>, ITodasAsAutorizacaoDoGrupo
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodasAsAutorizacaoDoGrupo(IControleDeTransacao controleDeTransacao,
                                         IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<AutorizacaoDoGrupo>()
                    .HasTableName("UGR1")
                    .Ignore(p => p.TipoPermissaoEnum)

                    .Property(p => p.Grupo)
                    .HasColumnName("GroupLink")
                    .IsPrimaryKey()
                    .Property(p => p.PermissaoId)
                    .HasColumnName("PermId")
                        .IsPrimaryKey()

                    .Property(p => p.TipoPermissao)
                    .HasColumnName("Permission");
        }



        /// <summary>
        /// Both key columns are matched, so at most one row fits the mapped key.
        /// </summary>
        public AutorizacaoDoGrupo ObterPor(int grupoId, string permissaoId)
        {
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, p => p.Grupo == grupoId && p.PermissaoId == permissaoId);
        }

        /// <summary>
        /// Filters on the group part of the key only, returning all of that group's permission
        /// rows.
        /// </summary>
        public List<AutorizacaoDoGrupo> ObterPor(int grupoId)
        {
            return ObterPor(_empresaDoSapConectada.CompanyDb, p => p.Grupo == grupoId);
        }
    }
}
