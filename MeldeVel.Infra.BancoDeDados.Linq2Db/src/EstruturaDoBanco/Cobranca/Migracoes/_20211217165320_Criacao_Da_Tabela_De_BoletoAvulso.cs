/*
 * Migration that creates the BoletoAvulso table, whose name PrefixoDaCobranca builds, and drops it
 * again on rollback. FluentMigrator orders migrations by version number, so 20211217165320 runs
 * after 20211208075101. Apart from its generated integer key, every column is nullable. A row can
 * therefore be inserted with any subset of the other fields filled in.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20211217165320, "Criação tabela BoletoAvulso")]
    public class _20211217165320_Criacao_Da_Tabela_De_BoletoAvulso : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletoAvulso");

        public override void Up()
        {
            #region Cabecalho
            // Codigo is an identity column, so the database assigns its value on insert. Its key
            // constraint is named PK_ followed by the prefixed table name and _Id. The AnsiString
            // columns hold non-Unicode text up to the given length, such as 4000 characters for
            // Observacoes and Log.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32()
                    .PrimaryKey($"PK_{_nomeDaTabela}_Id")
                    .Identity()
                    .NotNullable()
                .WithColumn("EmpresaId").AsInt32().Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("ContratoDescricao").AsAnsiString(200).Nullable()
                .WithColumn("ParceiroCodigo").AsAnsiString(80).Nullable()
                .WithColumn("ParceiroNome").AsAnsiString(150).Nullable()
                .WithColumn("Data").AsDateTime().Nullable()
                .WithColumn("DataVencimento").AsDateTime().Nullable()
                .WithColumn("FormaDePagamento").AsAnsiString(100).Nullable()
                .WithColumn("ValorDaParcela").AsDecimal().Nullable()
                .WithColumn("ValoMulta").AsDecimal().Nullable()
                .WithColumn("JurosContratual").AsInt32().Nullable()
                .WithColumn("Desconto").AsDecimal().Nullable()
                .WithColumn("Observacoes").AsAnsiString(4000).Nullable()
                .WithColumn("CodigoContaAReceber").AsInt32().Nullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                .WithColumn("TipoId").AsInt32().Nullable()
                .WithColumn("ParcelaId").AsInt32().Nullable()
                
                .WithColumn("Log").AsAnsiString(4000).Nullable()
                .WithColumn("ErroProcessamento").AsBoolean().Nullable()
                ;
            #endregion
        }

        /// <summary>
        /// Undoes Up by removing the table that Up created.
        /// </summary>
        public override void Down()
        {
            // Dropping the table also discards every row stored in it.
            Delete.Table(_nomeDaTabela);
        }
    }
}
