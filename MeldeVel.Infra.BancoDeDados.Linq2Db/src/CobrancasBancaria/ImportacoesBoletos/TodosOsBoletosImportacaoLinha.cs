/*
 * Stores the lines of boleto imports in a table whose name ITipoDeAmbiente prefixes per
 * environment, always against the database from IBancoDeDadosAddon. The constructor sets the
 * prefixed name, which DefinirExtrutura then uses in the fluent mapping. Reads and deletes are
 * keyed by the import code CodigoImportacaoBoleto, alone or as a list, and can be narrowed by
 * situation.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos
{
    public class TodosOsBoletosImportacaoLinha : Repositorio<BoletosImportacaoLinha>, ITodosOsBoletosImportacaoLinha
    {
        private IBancoDeDadosAddon _bancoDeDadosAddon;
        private ITipoDeAmbiente _tipoDeAmbiente;
        private string _nomeDaTabela = "BoletosImportacaoLinha";

        public TodosOsBoletosImportacaoLinha(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _tipoDeAmbiente = tipoDeAmbiente;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // DefinirExtrutura reads this field for HasTableName, so the mapped table gets the
            // prefixed name rather than the default above.
            _nomeDaTabela = _tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // SituacaoImportacaoEnum has no column of its own, and Codigo is an identity key that
            // the database fills on insert.
            fluentMappingBuilder.Entity<BoletosImportacaoLinha>()
                .Ignore(c => c.SituacaoImportacaoEnum)
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        #region ITodosOsBoletosImportacaoLinha
        public List<BoletosImportacaoLinha> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public List<BoletosImportacaoLinha> ObterPor(int codigoBoletoImportacao)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.CodigoImportacaoBoleto == codigoBoletoImportacao);
        }

        public List<BoletosImportacaoLinha> ObterPor(List<int> codigosBoletosImportacao)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var linhas =
                from boletosImportacao in ObterTabela<BoletosImportacaoLinha>(db)
                select boletosImportacao;

                // An empty list returns the whole table rather than nothing: [] gives every line,
                // while [5, 7] gives the lines of imports 5 and 7.
                return codigosBoletosImportacao.Any() ? linhas.Where(c => codigosBoletosImportacao.Contains(c.CodigoImportacaoBoleto)).ToList() : linhas.ToList();
            });
        }

        public List<BoletosImportacaoLinha> ObterPor(List<int> codigosBoletosImportacao, SituacaoBoletoImportacaoEnum situacaoBoleto)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var linhas =
                from boletosImportacao in ObterTabela<BoletosImportacaoLinha>(db)
                select boletosImportacao;

                // The situation is compared with the int column SituacaoImportacao because the
                // mapping ignores the enum property; an empty code list filters by situation
                // alone.
                return codigosBoletosImportacao.Any() ? linhas.Where(c => codigosBoletosImportacao.Contains(c.CodigoImportacaoBoleto) && c.SituacaoImportacao == (int)situacaoBoleto).ToList()
                    : linhas.Where(c => c.SituacaoImportacao == (int)situacaoBoleto).ToList();
            });
        }

        public void Incluir(List<BoletosImportacaoLinha> boletosImportacaoLinhas)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, boletosImportacaoLinhas.ToArray());
        }

        public void Atualizar(List<BoletosImportacaoLinha> boletosImportacaoLinhas)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, boletosImportacaoLinhas.ToArray());
        }

        public void RemoverPor(List<BoletosImportacaoLinha> boletosImportacaoLinhas)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => boletosImportacaoLinhas.Contains(c));
        }

        public void RemoverPor(int codigoboletoImportacao)
        {
            // Deletes every line of the given import.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.CodigoImportacaoBoleto == codigoboletoImportacao);
        }

        public void RemoverPor(List<int> codigosboletosImportacoes)
        {
            ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Sends one set-based DELETE without loading any rows; unlike ObterPor, an empty
                // list here matches and deletes nothing.
                tabela.Where(c => codigosboletosImportacoes.Contains(c.CodigoImportacaoBoleto)).Delete();
                // The callback must return a value, so null follows the delete.
                return null;
            });
        }
        #endregion
    }
}
