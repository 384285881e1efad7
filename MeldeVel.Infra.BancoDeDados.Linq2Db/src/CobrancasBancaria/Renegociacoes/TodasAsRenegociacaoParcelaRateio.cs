/*
 * Stores and reads the rateio rows of renegotiation proposals through the linq2db base repository,
 * with every operation run on the connection that _bancoDeDadosAddon supplies. Rows are added,
 * updated or removed in batches passed as lists. Whole groups can also be read or deleted by the
 * PropostaId they belong to.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes
{
    public class TodasAsRenegociacaoParcelaRateio : Repositorio<RenegociacaoParcelaRateio>, ITodasAsRenegociacaoParcelaRateio
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// The table name is fixed once, from the PrefixoDeTabela extension, when the instance is
        /// created.
        /// </summary>
        private readonly string _nomeDaTabela = "RenegociacaoParcelaRateio".PrefixoDeTabela();

        public TodasAsRenegociacaoParcelaRateio(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// ValoLiquido is left out of the mapping, so it is never read from or written to a column.
        /// Codigo is an identity key, so the database assigns it on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<RenegociacaoParcelaRateio>()
                .Ignore(c => c.ValoLiquido)
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public void Adicionar(List<RenegociacaoParcelaRateio> parcelaRateios)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, parcelaRateios.ToArray());
        }

        public void Atualizar(List<RenegociacaoParcelaRateio> parcelaRateios)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, parcelaRateios.ToArray());
        }

        public void RemoverPor(List<RenegociacaoParcelaRateio> parcelaRateios)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, parcelaRateios.ToArray());
        }

        /// <summary>
        /// Deletes every row whose PropostaId is in the list, as one filtered delete. An empty list
        /// matches no rows.
        /// </summary>
        public void RemoverPor(List<int> propostaIds)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, p => propostaIds.Contains(p.PropostaId));
        }

        /// <summary>
        /// Uses the same PropostaId filter as the delete above, so it returns exactly the rows that
        /// RemoverPor(propostaIds) would remove.
        /// </summary>
        public List<RenegociacaoParcelaRateio> ObterPor(List<int> propostaIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, p => propostaIds.Contains(p.PropostaId));
        }
    }
}
