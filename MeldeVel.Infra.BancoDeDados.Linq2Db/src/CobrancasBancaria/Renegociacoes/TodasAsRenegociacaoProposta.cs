/*
 * Persists renegotiation proposals through the linq2db base repository, running every call on the
 * connection from _bancoDeDadosAddon. The table name comes from the environment in ITipoDeAmbiente
 * when the instance is built, and the mapping then uses that name. Proposals can be read or
 * deleted by one renegotiation id or by several. Batches can be added or updated, and a single
 * proposal can be inserted so that its generated key is returned.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes
{
    public class TodasAsRenegociacaoProposta : Repositorio<RenegociacaoProposta>, ITodasAsRenegociacaoProposta
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Holds only the base name until the constructor replaces it with the environment-specific
        /// name.
        /// </summary>
        private readonly string _nomeDaTabela = "RenegociacaoProposta";

        public TodasAsRenegociacaoProposta(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente
        ) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // Derives the table name from the environment, so the same class can target a
            // different table depending on ITipoDeAmbiente.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        /// <summary>
        /// The ignored members (the combo fields, ParcelasRateio, DocumentoId and
        /// ValorParcelaSemEncargos) are not columns. Loaded proposals leave them unset, and inserts
        /// and updates do not write them.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<RenegociacaoProposta>()
                .Ignore(c => c.FormaDePgtoCombo)
                .Ignore(c => c.GerarBoletoCombo)
                .HasTableName(_nomeDaTabela)
                .Ignore(c => c.ParcelasRateio)
                .Ignore(c => c.DocumentoId)
                .Ignore(c => c.ValorParcelaSemEncargos)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public List<RenegociacaoProposta> ObterPor(int renegociacaoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var query = ObterTabela<RenegociacaoProposta>(db)
                        .Where(c => c.RenegociacaoId == renegociacaoId);

                    return query.ToList();
                });
        }

        /// <summary>
        /// The list's Contains becomes an IN filter. For example, ids [3, 7] return the proposals
        /// of both renegotiations in one query.
        /// </summary>
        public List<RenegociacaoProposta> ObterPor(List<int> renegociacaoIds)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    var query = ObterTabela<RenegociacaoProposta>(db)
                        .Where(c => renegociacaoIds.Contains(c.RenegociacaoId));

                    return query.ToList();
                });
        }

        public void Adicionar(List<RenegociacaoProposta> renegociacaoPropostas)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, renegociacaoPropostas.ToArray());
        }

        public void Atualizar(List<RenegociacaoProposta> renegociacaoPropostas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, renegociacaoPropostas.ToArray());
        }

        public void RemoverPor(int renegociacaoId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RenegociacaoId == renegociacaoId);
        }

        /// <summary>
        /// Deletes by the Codigo of each given proposal instead of passing the entities to Remover.
        /// The lazy Select is only enumerated when the query is translated inside Executar.
        /// </summary>
        public void RemoverPor(List<RenegociacaoProposta> renegociacaoPropostas)
        {
            var propostaParaRemoverIds = renegociacaoPropostas.Select(c => c.Codigo);

            Executar<RenegociacaoProposta>(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                ObterTabela<RenegociacaoProposta>(db)
                    .Where(c => propostaParaRemoverIds.Contains(c.Codigo)).Delete();

                // The null exists only to satisfy Executar's result type. The delete has already
                // run at this point.
                return null;
            });
        }

        /// <summary>
        /// Inserts one proposal and converts the identity value returned by the insert to int,
        /// which gives the caller the new Codigo.
        /// </summary>
        public int Adiconar(RenegociacaoProposta renegociacaoProposta)
        {
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, renegociacaoProposta).To<int>();
        }
    }
}
