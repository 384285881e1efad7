/*
 * Reads and writes bank collection return records (RetornoCobranca) through the shared Repositorio
 * base, passing the add-on's database to each base helper call. The constructor swaps the bare
 * ReturnOfBank name for the environment-prefixed one, and the fluent mapping binds the entity's
 * properties to that table's columns. Lookups go by id, by file description and year, by contract
 * with an optional status, or by a list of filters that are AND-combined into one predicate.
 * Insert, update and delete forward single entities to the base helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using BancoDeDadosAddon = MeldeVel.Dominio.CobrancaBancaria.Empresa.IBancoDeDadosAddon;

// TABELA: ReturnOfBank
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoCobranca : Repositorio<RetornoCobranca>, ITodosOsRetornoCobranca
    {
        private readonly BancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Holds the bare table name only until the constructor overwrites it with the
        /// environment-specific name, which is the value the mapping reads.
        /// </summary>
        private readonly string _nomeDaTabela = "ReturnOfBank";

        public TodosOsRetornoCobranca(
            IControleDeTransacao controleDeTransacao,
            BancoDeDadosAddon bancoDeDadosAddon,
            MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente.ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        /// <summary>
        /// StatusEnum, StatusDescricao and ContratoDescricao are ignored, so they are neither read
        /// from nor written to any column. Codigo is an identity primary key, so the database
        /// generates its value on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<RetornoCobranca>()
                .HasTableName(_nomeDaTabela)
                .Ignore(p => p.StatusEnum)
                .Ignore(p => p.StatusDescricao)
                .Ignore(p => p.ContratoDescricao)
                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                .Property(p => p.Status).HasColumnName("Status")
                .Property(p => p.ContratoId).HasColumnName("ContractBank")
                .Property(p => p.Descricao).HasColumnName("Description")
                .Property(p => p.DebitoDoBanco).HasColumnName("TotalDebitBank")
                .Property(p => p.DebitoDoBancoManual).HasColumnName("TotalDebitBankManual")
                .Property(p => p.DefinirManual).HasColumnName("DebitBankManual")
                .Property(p => p.HabilitaCentroCusto).HasColumnName("EnableCenterCost")
                .Property(p => p.CentroDeLucro).HasColumnName("OcrCode")
                .Property(p => p.CentroDeLucro2).HasColumnName("OcrCode2")
                .Property(p => p.CentroDeLucro3).HasColumnName("OcrCode3")
                .Property(p => p.CentroDeLucro4).HasColumnName("OcrCode4")
                .Property(p => p.CentroDeLucro5).HasColumnName("OcrCode5")
                .Property(p => p.NaoContabilizarTarifaBanco).HasColumnName("NotAccountExpense")
                .Property(p => p.NaoAdicionarLancamentoSemValor).HasColumnName("NotAddJournalEntryWithoutValue")
                .Property(p => p.DataArquivo).HasColumnName("ReturnDateFile")
                .Property(p => p.DataProcesso).HasColumnName("DataProcesso")
                .Property(p => p.UsuarioProcesso).HasColumnName("UsuarioProcesso")
                .Property(p => p.ErroProcessamento).HasColumnName("ErroProcessamento")
                .Property(p => p.NrTentativaProcessamento).HasColumnName("NrTentativaProcessamento");
        }

        public RetornoCobranca ObterPor(int retornoId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Codigo == retornoId);
        }

        public List<RetornoCobranca> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo)
        {
            var anoFormatado = dataDoArquivo.Date.ToString("yyyy");

            return Executar(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                var tabela = ObterTabela<RetornoCobranca>(db);
                // Both sides are upper-cased, so the name match ignores case, and only the year of
                // the file date is compared. For example, a file named ret01.txt dated in March
                // matches a row described RET01.TXT dated in any month of that same year.
                var retorno =
                    tabela
                        .Where(r => r.Descricao.ToUpper() == nomeDoArquivo.ToUpper() &&
                                    r.DataArquivo.Date.Year == dataDoArquivo.Date.Year)
                        .ToList();

                return retorno;
            });
        }

        public List<RetornoCobranca> ObterPor(int contrtoId, RetornoCobrancaStatusEnum statusEnum)
        {
            // A status whose integer value is 0 acts as a wildcard. The right side of the OR is
            // then true for every row, so all returns of the contract come back whatever their
            // stored status.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contrtoId && (s.Status == (int)statusEnum || (int) statusEnum == 0));
        }

        public List<RetornoCobranca> ObterPor(IFiltraRetornoCobranca[] filtros)
        {
            var expressao = MontaExpressaoDeFiltro(filtros);
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, expressao);
        }

        /// <summary>
        /// Folds the filters left to right with CombinarComAClausulaAnd, so a row must satisfy
        /// every filter. Filters that yield a null expression are skipped, and an empty array, or
        /// one where every filter yields null, produces null.
        /// </summary>
        private Expression<Func<RetornoCobranca, bool>> MontaExpressaoDeFiltro(IFiltraRetornoCobranca[] filtros)
        {
            Expression<Func<RetornoCobranca, bool>> expressao = null;

            foreach (var filtro in filtros)
            {
                var filtroExpressao = filtro.ObterExpressaoParaFiltro();

                if (filtroExpressao == null)
                    continue;

                expressao = expressao == null ? filtroExpressao : expressao.CombinarComAClausulaAnd(filtroExpressao);
            }

            return expressao;
        }

        public bool ExisteRetornoComContrato(int contratoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, (db) =>
            {
                // The count is expressed against the mapped table inside the Executar callback,
                // and any row tied to the contract makes the method return true.
                var quantidade =
                    ObterTabela<RetornoCobranca>(db)
                        .Count(x => x.ContratoId == contratoId);

                return quantidade > 0;
            });
        }

        public int Incluir(RetornoCobranca retorno)
        {
            // IncluirComIdentity returns the identity value generated for the new row, and
            // Convert.ToInt32 turns it into the int key handed back to the caller.
            var codigo = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, retorno);

            return Convert.ToInt32(codigo);
        }

        public void Atualizar(RetornoCobranca retorno)
        {
            // The base update helper takes an array, so the single entity is wrapped in a
            // one-element array.
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new[] { retorno });
        }

        public void Remover(RetornoCobranca retorno)
        {
            // The base remove helper also takes an array, so the one entity is wrapped the same
            // way.
            Remover(_bancoDeDadosAddon.BancoDeDados, new[] { retorno });
        }
    }
}
