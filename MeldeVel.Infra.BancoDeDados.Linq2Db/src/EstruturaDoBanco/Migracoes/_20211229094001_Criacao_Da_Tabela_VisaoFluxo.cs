/*
 * Creates the VisaoFluxo table and drops it entirely in Down. Each row holds a description, an
 * inactive flag, integer type codes, a start and end date for the period, and boolean filter and
 * grouping switches. Only Id is required and generated by the database; every other column is
 * nullable, so a row can be inserted with just a description or with nothing beyond Id.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229094001, "Criação da Tabela VisaoFluxo")]
    public class _20211229094001_Criacao_Da_Tabela_VisaoFluxo : Migration
    {
        /// <summary>
        /// The prefixed name is used both as the table name and inside the primary key constraint
        /// name.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxo");

        public override void Up()
        {
            // Id is an identity primary key, and its constraint name is PK_, then the prefixed
            // table name, then _Id, so it changes whenever the prefix does.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity()
                .WithColumn("Descricao").AsString(100).Nullable()
                .WithColumn("Inativo").AsBoolean().Nullable()
                .WithColumn("TipoAnalise").AsInt32().Nullable()
                .WithColumn("TipoIntervalo").AsInt32().Nullable()
                .WithColumn("PeriodoInicio").AsDateTime().Nullable()
                .WithColumn("PeriodoFinal").AsDateTime().Nullable()
                .WithColumn("TipoFluxo").AsInt32().Nullable()
                .WithColumn("TipoMovimentoFluxo").AsInt32().Nullable()
                .WithColumn("FiltraFilial").AsBoolean().Nullable()
                .WithColumn("ConsideraContaCaixa").AsInt32().Nullable()
                .WithColumn("AgrupaFluxoPor").AsBoolean().Nullable()
                .WithColumn("RestringirUsuario").AsBoolean().Nullable()
                .WithColumn("FiltrarPorContaCaixa").AsBoolean().Nullable()
                .WithColumn("FiltrarPorCategoriaFinanceira").AsBoolean().Nullable()
                .WithColumn("FiltrarPorItensFluxoDeCaixa").AsBoolean().Nullable()
                .WithColumn("FiltrarPorStatusDoBoleto").AsBoolean().Nullable()
                .WithColumn("FiltrarPorSituacaoBoleto").AsBoolean().Nullable()
                .WithColumn("FiltrarPorProjeto").AsBoolean().Nullable();
        }

        /// <summary>
        /// Dropping the table removes every row stored in it, so rolling back this migration loses
        /// that data.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
