/*
 * Creates and drops the DDA table through FluentMigrator. Up builds it with the fluent Create
 * expression: an identity primary key plus a long set of nullable columns for bank, account,
 * payee, drawee, title, discount, fine and address data. Down removes the table with raw SQL, and
 * only on the SQL Server target. Both methods read the same table name, which is computed once in
 * a static field, so the table that is created and the table that is dropped are always the same
 * one.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this number and records it once the migration is
    /// applied, so changing the number would make it run again or run in a different order.
    /// </summary>
    [Migration(20160516180601)]
    public class _20160516180601_Criacao_tabela_DDA : Migration
    {
        #region Constantes
        /// <summary>
        /// The name is built by PrefixoDeTabela from "DDA" when the type is first used, and both Up
        /// and Down read it from here.
        /// </summary>
        private static readonly string TABELA_DE_DDA = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("DDA");
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Reverts Up by removing the whole table, together with every row it holds.
        /// </summary>
        public override void Down()
        {
            // Inside IfDatabase, the SQL runs only when the active processor matches
            // SqlServerForMigration; on any other database Down does nothing and the table stays.
            // The INFORMATION_SCHEMA check in schema dbo lets a repeated rollback pass without
            // error when the table is already gone. The name is placed into the SQL text unquoted.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("if exists (select * from INFORMATION_SCHEMA.TABLES where TABLE_NAME = '" + TABELA_DE_DDA + "' AND TABLE_SCHEMA = 'dbo') drop table dbo." + TABELA_DE_DDA + "; ");
        }

        /// <summary>
        /// Up takes no existence check, so it fails if a table with this name already exists.
        /// </summary>
        public override void Up()
        {
            // Codigo is the only non-nullable column: a table named T gets constraint Pk_T_Codigo,
            // and the identity fills the value, so a row can be inserted with no other field.
            // String lengths are upper limits. Money amounts use double. DataArquivo keeps the
            // time of day, while every other date column keeps only the date. The three numbered
            // discount groups and the multa group each pair a code, a date and a value.
            Create
                .Table(TABELA_DE_DDA)
                .WithColumn("Codigo").AsInt32().PrimaryKey("Pk_" + TABELA_DE_DDA + "_Codigo").Identity()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("CodigoDoContasAPagar").AsInt32().Nullable()
                .WithColumn("CodigoBanco").AsString(5).Nullable()
                .WithColumn("CodigoDoContrato").AsInt32().Nullable()
                .WithColumn("LoteServico").AsInt32().Nullable()
                .WithColumn("NumeroInscricao").AsInt32().Nullable()
                .WithColumn("CodigoConvenio").AsString(100).Nullable()
                .WithColumn("Agencia").AsString(30).Nullable()
                .WithColumn("AgenciaDigito").AsString(4).Nullable()
                .WithColumn("NumeroContaCorrente").AsString(10).Nullable()
                .WithColumn("DigitoContaCorrente").AsString(4).Nullable()
                .WithColumn("NomeEmpresa").AsString(200).Nullable()
                .WithColumn("NomeBanco").AsString(200).Nullable()
                .WithColumn("CodigoRemessaRetorno").AsString(3).Nullable()
                .WithColumn("DataArquivo").AsDateTime().Nullable()
                .WithColumn("NumeroSequencialArquivo").AsInt32().Nullable()
                .WithColumn("VersaoLayout").AsString(4).Nullable()
                .WithColumn("TipoServico").AsInt32().Nullable()
                .WithColumn("TipoInscricaoSacado").AsInt32().Nullable()
                .WithColumn("CodigoConvenioSacado").AsString(30).Nullable()
                .WithColumn("CodigoMovimento").AsInt32().Nullable()
                .WithColumn("CodigoDeBarras").AsString(100).Nullable()
                .WithColumn("TipoInscricaoCedente").AsInt32().Nullable()
                .WithColumn("NumeroInscricaoCedente").AsInt32().Nullable()
                .WithColumn("NomeDoCedente").AsString(200).Nullable()
                .WithColumn("VencimentoTitulo").AsDate().Nullable()
                .WithColumn("ValorNominalTitulo").AsDouble().Nullable()
                .WithColumn("CodigoModeda").AsInt32().Nullable()
                .WithColumn("NumeroTituloCobranca").AsString(30).Nullable()
                .WithColumn("AgenciaCobranca").AsString(30).Nullable()
                .WithColumn("AgenciaCobrancaDigito").AsString(3).Nullable()
                .WithColumn("PracaCobradora").AsString(20).Nullable()
                .WithColumn("CodigoCarteira").AsString(5).Nullable()
                .WithColumn("EspecieTitulo").AsString(5).Nullable()
                .WithColumn("DataEmissaoTitulo").AsDate().Nullable()
                .WithColumn("JurosMora").AsDouble().Nullable()
                .WithColumn("CodigoDesconto").AsInt32().Nullable()
                .WithColumn("DataDesconto").AsDate().Nullable()
                .WithColumn("ValorOuPercentualConcedidoPeloCedente").AsDouble().Nullable()
                .WithColumn("DiasProtesto").AsInt32().Nullable()
                .WithColumn("DataLimitePagamento").AsDate().Nullable()
                .WithColumn("TipoInscricaoSacadorAvalista").AsInt32().Nullable()
                .WithColumn("NumeroInscricaoSacadorAvalista").AsInt32().Nullable()
                .WithColumn("NomeSacadorAvalista").AsString(200).Nullable()
                .WithColumn("CodigoDesconto2").AsInt32().Nullable()
                .WithColumn("DataDesconto2").AsDate().Nullable()
                .WithColumn("ValorOuPercentualConcedido2").AsDouble().Nullable()
                .WithColumn("CodigoDesconto3").AsInt32().Nullable()
                .WithColumn("DataDesconto3").AsDate().Nullable()
                .WithColumn("ValorOuPercentualConcedido3").AsDouble().Nullable()
                .WithColumn("CodigoMulta").AsInt32().Nullable()
                .WithColumn("DataMulta").AsDate().Nullable()
                .WithColumn("ValorPercentualAplicado").AsDouble().Nullable()
                .WithColumn("ValorAbatimento").AsDouble().Nullable()
                .WithColumn("Mensagem1").AsString(50).Nullable()
                .WithColumn("Mensagem2").AsString(50).Nullable()
                .WithColumn("NomeSacado").AsString(50).Nullable()
                .WithColumn("EnderecoSacado").AsString(50).Nullable()
                .WithColumn("BairroSacado").AsString(50).Nullable()
                .WithColumn("CEPSacado").AsString(20).Nullable()
                .WithColumn("SufixoCEPSacado").AsString(4).Nullable()
                .WithColumn("CidadeSacado").AsString(100).Nullable()
                .WithColumn("UFSacado").AsString(3).Nullable();
        }

        #endregion
    }
}
