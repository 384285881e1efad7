/*
 * Stores debit returns in the database from the injected add-on, mapping the entity to a prefixed
 * table. Queries fetch by id, check whether a row exists for a contract and file name, or fold any
 * number of filter objects into one AND-ed predicate before querying. Writes delegate to the base
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeDebitoCc.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeDebitoCc
{
    public class TodosOsRetornoDeDda : Repositorio<RetornoDeDebitoCc>, ITodosOsRetornoDeDebitoCc
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// The table name is the entity's name passed through the billing prefix helper, fixed once
        /// per instance.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca($"{nameof(RetornoDeDebitoCc)}");

        public TodosOsRetornoDeDda(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // StatusEnum is left unmapped. Id is the primary key and is generated by the database
            // as an identity, which Incluir relies on to return the new id.
            fluentMappingBuilder.Entity<RetornoDeDebitoCc>()
                .HasTableName(_nomeDaTabela)
                .Ignore(r => r.StatusEnum)
                .Property(r => r.Id)
                .IsPrimaryKey()
                .IsIdentity();
        }

        public RetornoDeDebitoCc ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, r => r.Id == id);
        }

        public List<RetornoDeDebitoCc> ObterPor(IFiltroRetornoDebitoCc[] filtros)
        {
            var filtro = MontaExpressaoDeFiltroParaConciliacao(filtros);
            var retornosDeDebitoCc = ObterPor(_bancoDeDadosAddon.BancoDeDados, filtro);
            return retornosDeDebitoCc;
        }

        /// <summary>
        /// Filters that return null are skipped, and the rest are joined with AND in array order.
        /// Example: contract, date with no bounds, status gives contract AND status. With no usable
        /// filter the result is null.
        /// </summary>
        private static Expression<Func<RetornoDeDebitoCc, bool>> MontaExpressaoDeFiltroParaConciliacao(params IFiltroRetornoDebitoCc[] filtros)
        {
            Expression<Func<RetornoDeDebitoCc, bool>> filtro = null;
            foreach (var filtroAtual in filtros)
            {
                var expressaoLambda = filtroAtual.ObterExpressaoLambdaParaFiltro();
                if (expressaoLambda == null) continue;
                filtro = filtro != null
                    ? filtro.CombinarComAClausulaAnd(expressaoLambda)
                    : expressaoLambda;
            }
            return filtro;
        }

        public int Incluir(RetornoDeDebitoCc retornoDeDda)
        {
            var id = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, retornoDeDda);
            // The identity value comes back untyped and is narrowed to int with Convert.ToInt32.
            return Convert.ToInt32(id);
        }

        public void Atualizar(RetornoDeDebitoCc[] retornosDeDda)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, retornosDeDda);
        }

        public void Remover(RetornoDeDebitoCc[] retornosDeDda)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, retornosDeDda);
        }

        public bool ExisteRetornoDeDebitoCcParaOArquivoEBanco(int contratoId, string nomeDoArquivo)
        {
            // True when the single-row lookup finds a row for this contract whose Descricao equals
            // the file name.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId && s.Descricao == nomeDoArquivo) != null;
        }
    }
}
