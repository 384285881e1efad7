/*
 * Repository for ExtratoConfiguracaoCategoria rows in the logged-in company's database. It maps
 * the entity to a prefixed table and keeps six enum-typed members out of the column mapping. It
 * offers lookup by id or by a set of configuration ids, insert with the generated id, and
 * array-based update and removal. Each call forwards _empresaLogada.CompanyDb to the inherited
 * Repositorio helpers.
 */
using System;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracaoCategoria : Repositorio<ExtratoConfiguracaoCategoria>, ITodosOsExtratoConfiguracaoCategoria
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Derived once from the entity type name, then used as the mapped table name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(ExtratoConfiguracaoCategoria));

        public TodosOsExtratoConfiguracaoCategoria(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Each member ending in Enum is ignored, so none is read from or written to a column.
            // Id is the identity primary key.
            fluentMappingBuilder.Entity<ExtratoConfiguracaoCategoria>().HasTableName(_nomeDaTabela)
                .Ignore(x => x.TipoOperacaoEnum)
                .Ignore(x => x.OrigemDaContaContabilEnum)
                .Ignore(x => x.CriterioConciliacaoEnum)
                .Ignore(x => x.TipoLancamentoEnum)
                .Ignore(x => x.TransacaoIdentificadaEnum)
                .Ignore(x => x.TipoGerarCreditoRegistroNaoIdentificadoEnum)
                .Property(x => x.Id).IsPrimaryKey().IsIdentity();
        }

        public ExtratoConfiguracaoCategoria ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, 
                    x => x.Id == id
                );
        }

        public List<ExtratoConfiguracaoCategoria> ObterTodosPor(int[] configuracoesId)
        {
            // configuracoesId.Contains becomes an IN test on ConfiguracaoId. For example, {3, 7}
            // returns the categories of configurations 3 and 7 in one query.
            return ObterPor(_empresaLogada.CompanyDb, x => configuracoesId.Contains(x.ConfiguracaoId));
        }

        public int Incluir(ExtratoConfiguracaoCategoria categoria)
        {
            var categoriaId = IncluirComIdentity(_empresaLogada.CompanyDb, categoria);
            // The identity from IncluirComIdentity is converted to int. A value beyond the int
            // range makes Convert.ToInt32 throw.
            return Convert.ToInt32(categoriaId);
        }

        public void Atualizar(ExtratoConfiguracaoCategoria[] categorias)
        {
            Atualizar(_empresaLogada.CompanyDb, categorias);
        }

        public void Remover(ExtratoConfiguracaoCategoria[] categorias)
        {
            Remover(_empresaLogada.CompanyDb, categorias);
        }
    }
}
