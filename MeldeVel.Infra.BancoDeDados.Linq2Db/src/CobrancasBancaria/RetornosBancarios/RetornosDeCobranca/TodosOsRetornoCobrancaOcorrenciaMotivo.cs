/*
 * Stores the reason codes attached to bank-return occurrences, in a table whose name gets the
 * environment prefix in the constructor. The mapping links each reason to its occurrence through
 * OcorrenciaId. The public methods pass the addon connection to inherited Repositorio operations.
 * Reads and the id-based delete both take a list of occurrence ids, so the reasons for a batch of
 * occurrences are handled in one query.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoCobrancaOcorrenciaMotivo : Repositorio<RetornoCobrancaOcorrenciaMotivo>, ITodosOsRetornoCobrancaOcorrenciaMotivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        private readonly string _nomeDaTabela = "ReturnBankOcurrenceReason";

        public TodosOsRetornoCobrancaOcorrenciaMotivo(IControleDeTransacao controleDeTransacao,
                                                      IBancoDeDadosAddon bancoDeDadosAddon,
                                                      ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;

            // Uses the same prefix lookup as the occurrence table, so both tables follow the same
            // environment.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // Id is the identity key that the database assigns on insert. OcorrenciaId holds the
            // parent occurrence's id, and the list-based read and delete filter on it.
            fluentMappingBuilder.Entity<RetornoCobrancaOcorrenciaMotivo>()
                                .HasTableName(_nomeDaTabela)

                                .Property(p => p.Id).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                                .Property(p => p.OcorrenciaId).HasColumnName("ReturnOfBankOccId")
                                .Property(p => p.Motivo).HasColumnName("Code")
                                .Property(p => p.Descricao).HasColumnName("Description");
        }

        /// <summary>
        /// Fetches the reasons of several occurrences at once through an IN filter. For example,
        /// ids [3, 4] return the reasons of both occurrences, and an id with no reasons adds
        /// nothing to the result.
        /// </summary>
        public List<RetornoCobrancaOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => ocorrenciaIds.Contains(s.OcorrenciaId));
        }

        /// <summary>
        /// Inserts the list through the inherited IncluirBook; ToArray builds the array that the
        /// base method takes.
        /// </summary>
        public void Incluir(List<RetornoCobrancaOcorrenciaMotivo> motivos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public void Remover(List<RetornoCobrancaOcorrenciaMotivo> motivos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        /// <summary>
        /// Deletes by parent occurrence id in one statement without loading the rows. The callback
        /// returns null because nothing is needed from it.
        /// </summary>
        public void Remover(List<int> ocorrenciaIds)
        {
            ExecutarComBancoETabela<RetornoCobrancaOcorrenciaMotivo>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(t => ocorrenciaIds.Contains(t.OcorrenciaId))
                    .Delete();
                return null;
            });
        }
    }
}
