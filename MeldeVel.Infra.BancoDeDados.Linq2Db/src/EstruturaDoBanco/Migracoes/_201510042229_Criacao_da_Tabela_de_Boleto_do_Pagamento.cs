/*
 * Adds two tables: a boleto type lookup seeded from an in-memory dictionary, and a table holding
 * one boleto per payment code with bar code, typeable line, due date, amount and two early-payment
 * discount tiers. Up builds both tables and Down removes them.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(201510042229, TransactionBehavior.None)]
    public class _201510042229_Criacao_da_Tabela_de_Boleto_do_Pagamento : Migration
    {
        /// <summary>
        /// Each key becomes a Codigo row, so keys must be distinct and fit the Int16 primary key.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeTiposDeBoleto = new Dictionary<int, string>
        {
            {0, "Não Definido"},
            {1, "Boleto Bancário"},
            {2, "Boleto de Arrecadação"},
        };

        /// <summary>
        /// Computed once through PrefixoDeTabela and reused in the primary key names, so Up and
        /// Down address the same tables.
        /// </summary>
        private static readonly string BoletoDoPagamentoTable = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoDoPagamento");
        private static readonly string TiposDeBoletoTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeBoleto");

        public override void Up()
        {
            Create.Table(TiposDeBoletoTabela)
                .WithColumn("Codigo").AsInt16().PrimaryKey("PK_" + TiposDeBoletoTabela + "_Codigo")
                .WithColumn("Descricao").AsString(100).NotNullable();

            // Rows go in after Create.Table, since the table must exist first.
            foreach (var item in _listaDeTiposDeBoleto)
            {
                Insert.IntoTable(TiposDeBoletoTabela).Row(new
                {
                    Codigo = item.Key,
                    Descricao = item.Value
                });
            }

            // Money and percentage columns use precision 19 and scale 6, with a default of 0;
            // TipoDoBoleto is a plain Int16 with no foreign key declared here.
            Create.Table(BoletoDoPagamentoTable)
                .WithColumn("CodigoDoPagamento").AsInt64().PrimaryKey("PK_" + BoletoDoPagamentoTable + "_CodigoDoPagamento")
                .WithColumn("TipoDoBoleto").AsInt16()
                .WithColumn("CodigoDoBanco").AsString(5).Nullable()
                .WithColumn("CodigoBarras").AsString(200).NotNullable()
                .WithColumn("LinhaDigitavel").AsString(200).NotNullable()
                .WithColumn("NumeroDoDocumento").AsString(100).Nullable()
                .WithColumn("Vencimento").AsDateTime()
                .WithColumn("ValorDoBoleto").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("Observacao").AsString(500)
                .WithColumn("MesReferencia").AsDateTime().Nullable()
                .WithColumn("ValorDescontoPorAntecipacao1").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("PorcentagemDescontoPorAntecipacao1").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("ValorDescontoPorAntecipacao2").AsDecimal(19, 6).WithDefaultValue(0m)
                .WithColumn("PorcentagemDescontoPorAntecipacao2").AsDecimal(19, 6).WithDefaultValue(0m);
        }

        public override void Down()
        {
            // The boleto table is dropped only on SQL Server, and only if INFORMATION_SCHEMA lists
            // it under dbo; the types table is deleted on any database.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql("if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = '" + BoletoDoPagamentoTable + "' AND TABLE_SCHEMA = 'dbo') drop table dbo." + BoletoDoPagamentoTable + "; ");
        
            Delete.Table(TiposDeBoletoTabela);
        }
    }
}
