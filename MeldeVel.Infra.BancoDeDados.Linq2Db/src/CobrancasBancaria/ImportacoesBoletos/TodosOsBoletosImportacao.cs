/*
 * Stores and queries boleto import records through the base Repositorio helpers. The constructor
 * runs the base table name through the environment's prefix method. DefinirExtrutura then maps the
 * entity to that table. Each public method takes the current database from the addon and hands it,
 * with a filter or an entity, to a base helper. The mapping leaves Linhas and Status out and makes
 * Codigo a database-generated primary key.
 */
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos
{
    public class TodosOsBoletosImportacao : Repositorio<BoletosImportacao> , ITodosOsBoletosImportacao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private ITipoDeAmbiente _tipoDeAmbiente;
        private readonly string _nomeDaTabela = "BoletosImportacao";

        public TodosOsBoletosImportacao(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _tipoDeAmbiente = tipoDeAmbiente;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            // Overwrites the base name with the environment-prefixed one; DefinirExtrutura maps
            // the entity to whatever value this field holds when it runs.
            _nomeDaTabela = _tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Linhas and Status are ignored, so they are never read from or written to the table;
            // Codigo is an identity key, so the database assigns it on insert.
            fluentMappingBuilder.Entity<BoletosImportacao>().
                Ignore(c => c.Linhas).
                Ignore(c => c.Status).
                HasTableName(_nomeDaTabela).
                Property(c => c.Codigo).
                IsPrimaryKey().
                IsIdentity();
        }

        public List<BoletosImportacao> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public BoletosImportacao ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public BoletosImportacao ObterPor(string nomeArquivo)
        {
            // Both sides are upper-cased, so the match ignores case: "remessa.txt" finds a record
            // stored as "REMESSA.TXT".
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.NomeArquivo.ToUpper() == nomeArquivo.ToUpper());
        }

        public List<BoletosImportacao> ObterPor(DateTime dataImportacao)
        {
            // This is exact DateTime equality, so the time part must match too; a midnight date
            // will not find a record stored with 14:30.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.DataImportacao == dataImportacao);
        }

        public List<BoletosImportacao> ObterPor(StatusBoletoImportacaoEnum status)
        {
            // The table holds the status as an integer code, so the enum is compared by its
            // underlying int value.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.CodigoStatus == (int)status);
        }

        public List<BoletosImportacao> ObterPor(List<int> codigos, StatusBoletoImportacaoEnum status)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var resultado = ObterTabela<BoletosImportacao>(db).Select(boletosImportacao => boletosImportacao);

                // An empty code list means no code filter: with codigos = [] and a status, every
                // record in that status is returned. A non-empty list narrows the result to those
                // codes.
                return codigos.Any()
                    ? resultado.Where(c => codigos.Contains(c.Codigo) && c.CodigoStatus == (int)status).ToList()
                    : resultado.Where(c => c.CodigoStatus == (int)status).ToList();
            });
        }

        public int Incluir(BoletosImportacao boletosImportacao)
        {
            // The base helper returns the generated identity value, which is converted to int so
            // callers get the new Codigo.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, boletosImportacao).To<int>();            
        }

        public void Atualizar(BoletosImportacao boletosImportacao)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, boletosImportacao);
        }

        public void Remover(BoletosImportacao boletosImportacao)
        {
            // Only Codigo is used to pick the row; every other field of the passed object is
            // ignored.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == boletosImportacao.Codigo);
        }

        public void RemoverPor(int codigo)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public void RemoverPor(List<int> codigos)
        {
            ExecutarComBancoETabela<BoletosImportacao>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Deletes all rows whose Codigo is in the list in a single Delete on the query,
                // without loading them first.
                tabela.Where(c => codigos.Contains(c.Codigo)).Delete();

                // The delegate must return a value, so null is returned since nothing is read.
                return null;
            });
        }
    }
}
