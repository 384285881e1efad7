/*
 * Stores and maintains the individual lines of card movement imports in a prefixed table, always
 * using the logged-in company's database. Bulk insert and update go through base-class methods.
 * Reads, deletes and the status change run through Executar or ExecutarComBancoETabela, which
 * receive a lambda that works on the connection or on the table. Lines are tied to their import
 * through ImportacaoId, which both Remover(int) and AtualizarStatusPara use to act on a whole
 * import at once.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao
{
    public class TodasImportacaoDeMovimentoDeCartaoLinha : Repositorio<ImportacaoDeMovimentoDeCartaoLinha>, ITodasImportacaoDeMovimentoDeCartaoLinha
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The prefixed name is passed both to the mapping and to the explicit TableName calls in
        /// the read queries.
        /// </summary>
        private readonly string _nomeDaTabela = "ImportacaoDeMovimentoDeCartaoLinha".PrefixoDeTabela();

        public TodasImportacaoDeMovimentoDeCartaoLinha(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
          : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The enum views and ValorBrutoDaParcela are ignored, so only stored columns are
            // mapped. Id is an identity key, so its value comes from the database on insert.
            fluentMappingBuilder
                .Entity<ImportacaoDeMovimentoDeCartaoLinha>()
                    .HasTableName(_nomeDaTabela)

                    .Ignore(i => i.StatusEnum)
                    .Ignore(i => i.TipoDeMovimentoEnum)
                    .Ignore(i => i.OrigemEnum)
                    .Ignore(i => i.ValorBrutoDaParcela)
                    .Property(i => i.Id).IsPrimaryKey().IsIdentity();

        }
        public void Incluir(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDaImportacao)
        {
            // The list is copied to an array because IncluirBook takes an array of lines.
            IncluirBook(_empresaLogada.CompanyDb, linhasDaImportacao.ToArray());
        }

        public List<ImportacaoDeMovimentoDeCartaoLinha> ObterTodas()
        {
            // TableName is set again on the query so that it reads from the prefixed table.
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).TableName(_nomeDaTabela).ToList());
        }

        public void Remover(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDaImportacao)
        {
            ExecutarComBancoETabela<ImportacaoDeMovimentoDeCartaoLinha>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // The ids are collected into an array first so the delete can be written as one
                // IN-style condition. An empty list gives an empty array, and then no rows match.
                var idsDosMovimentos = linhasDaImportacao.Select(d => d.Id).ToArray();

                table.Delete(d => idsDosMovimentos.Contains(d.Id));

                // The delegate has to return a value, so null is returned because the delete needs
                // no result.
                return null;
            });
        }

        /// <summary>
        /// Deletes every line whose ImportacaoId matches, without loading any of them first.
        /// </summary>
        public void Remover(int importacaoCodigo)
        {
            ExecutarComBancoETabela<ImportacaoDeMovimentoDeCartaoLinha>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                table.Delete(d => d.ImportacaoId == importacaoCodigo);

                return null;
            });
        }

        public List<ImportacaoDeMovimentoDeCartaoLinha> ObterPorMovimento(int movimentoCodigo)
        {
            // Despite the parameter name, lines are matched by ImportacaoId, the same key used by
            // Remover(int) and AtualizarStatusPara.
            return Executar(_empresaLogada.CompanyDb,
                db => ObterTabela(db).TableName(_nomeDaTabela)
                                     .Where(x => x.ImportacaoId == movimentoCodigo)
                                     .ToList()
            );
        }

        public void Atualizar(List<ImportacaoDeMovimentoDeCartaoLinha> linhasDaImportacao)
        {
            Atualizar(_empresaLogada.CompanyDb, linhasDaImportacao.ToArray());
        }

        /// <summary>
        /// Sets Status on every line of one import in a single set-based update, without loading
        /// the rows.
        /// </summary>
        public void AtualizarStatusPara(int codigoDaMovimentacao, Dominio.ConciliacaoDeCartao.Enums.StatusDoMovimentoDeCartaoEnum novoStatus)
        {
            ExecutarComBancoETabela<ImportacaoDeMovimentoDeCartaoLinha>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // The enum is converted to int because the Status column stores the numeric value.
                int statusEnum = Convert.ToInt32(novoStatus);

                table.Where(p => p.ImportacaoId == codigoDaMovimentacao)
                     .Set(p => p.Status, statusEnum)
                     .Update();

                return null;
            });
        }
    }
}
