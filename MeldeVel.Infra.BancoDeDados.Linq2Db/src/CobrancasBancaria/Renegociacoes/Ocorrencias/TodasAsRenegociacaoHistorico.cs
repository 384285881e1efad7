/*
 * Persists the history entries of renegotiations in a table whose name depends on the environment.
 * The constructor turns the base name into the environment-prefixed name, and the mapping then
 * uses it. Entries are inserted and updated in batches from a list. They are read and deleted as a
 * group by RenegociacaoId.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.Ocorrencias
{
    public class TodasAsRenegociacaoHistorico : Repositorio<RenegociacaoHistorico>, ITodasAsRenegociacaoHistorico
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITipoDeAmbiente _tipoDeAmbiente;

        /// <summary>
        /// Holds the base table name only until the constructor replaces it with the prefixed one.
        /// A readonly field may still be assigned there.
        /// </summary>
        private readonly string _nomeDaTabela = "RenegociacaoHist";

        public TodasAsRenegociacaoHistorico(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tipoDeAmbiente = tipoDeAmbiente;

            _nomeDaTabela = _tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Excludes OrigemOcorrenciaEnum and OrigemCombo from column mapping. Codigo is mapped
            // as the identity primary key, so inserted entries get it from the database.
            fluentMappingBuilder.Entity<RenegociacaoHistorico>()
                .Ignore(c => c.OrigemOcorrenciaEnum)
                .Ignore(c => c.OrigemCombo)
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public void Incluir(List<RenegociacaoHistorico> renegociacaoHistoricos)
        {
            // Copies the list into an array for the base batch insert. An empty list gives an
            // empty array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, renegociacaoHistoricos.ToArray());
        }

        public void Atualizar(List<RenegociacaoHistorico> renegociacaoHistoricos)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, renegociacaoHistoricos.ToArray());
        }

        public void RemoverPor(int renegociacaoId)
        {
            // Deletes by predicate, removing every history row of the renegotiation, not a single
            // entry.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RenegociacaoId == renegociacaoId);
        }

        public List<RenegociacaoHistorico> ObterPor(int renegociacaoId)
        {
            // Returns all history rows linked to the renegotiation.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RenegociacaoId == renegociacaoId);
        }
    }
}
