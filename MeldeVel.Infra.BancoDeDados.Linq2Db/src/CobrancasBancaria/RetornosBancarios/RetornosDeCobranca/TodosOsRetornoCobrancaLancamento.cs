/*
 * Stores the accounting journal entries produced for a bank collection return, using the
 * ReturnBankAccountingEntry table with its name prefixed per environment, as in the return
 * repository. Each entry points at its return through RetornoId, and that key drives both lookup
 * and bulk deletion. Given entries are inserted or removed by passing the list to the base helpers
 * as an array.
 */
using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using BancoDeDadosAddon = MeldeVel.Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon;

// TABELA: ReturnBankAccountingEntry
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoCobrancaLancamento : Repositorio<RetornoCobrancaLancamento>, ITodosOsRetornoCobrancaLancamento
    {
        private readonly BancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Replaced in the constructor by the environment-prefixed name that the mapping uses.
        /// </summary>
        private readonly string _nomeDaTabela = "ReturnBankAccountingEntry";

        public TodosOsRetornoCobrancaLancamento(
            IControleDeTransacao controleDeTransacao,
            BancoDeDadosAddon bancoDeDadosAddon,
            MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente.ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<RetornoCobrancaLancamento>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.RetornoId).HasColumnName("ReturnOfBank")
                .Property(p => p.LancamentoContabilId).HasColumnName("LcmDocEntry")
                .Property(p => p.TotalDebito).HasColumnName("LcmDebit")
                .Property(p => p.TotalCredito).HasColumnName("LcmCredit")
                .Property(p => p.DataLancamento).HasColumnName("DataLancamento");
        }

        public List<RetornoCobrancaLancamento> ObterPor(int retornoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.RetornoId == retornoId);
        }

        public void Incluir(List<RetornoCobrancaLancamento> retornoLancamentos)
        {
            // The whole list is converted to an array and handed to IncluirBook in a single call.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, retornoLancamentos.ToArray());
        }

        public void Remover(List<RetornoCobrancaLancamento> retornoLancamentos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, retornoLancamentos.ToArray());
        }

        public void Remover(int retornoId)
        {
            // Unlike the list overload, this removes by key without needing the entities loaded.
            ExecutarComBancoETabela<RetornoCobrancaLancamento>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Delete runs as one set-based statement on the server, removing every entry of
                // the return, and an id with no entries deletes nothing. The callback returns null
                // because ExecutarComBancoETabela requires a return value that this operation does
                // not produce.
                tabela.Where(t => t.RetornoId == retornoId).Delete();
                return null;
            });
        }
    }
}
