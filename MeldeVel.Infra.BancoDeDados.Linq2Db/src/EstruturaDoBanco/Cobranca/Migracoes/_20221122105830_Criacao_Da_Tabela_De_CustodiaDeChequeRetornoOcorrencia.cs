/*
 * Creates the cheque custody return occurrence table on Up and drops it on Down. Both methods use
 * the one table name built in a field, so they always target the same table. Codigo is an identity
 * primary key named "PK_" plus the table name plus "_Id". Every other column accepts null except
 * DataOcorrencia and DataCheque, so any insert into this table must supply both dates.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;

// ReSharper disable once CheckNamespace
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator records each applied version number, so changing this number on a database
    /// that already ran the migration makes the runner treat it as new.
    /// </summary>
    [Migration(20221122105830, "Criação tabela CustodiaDeChequeRetornoOcorrencia")]
    public class _20221122105830_Criacao_Da_Tabela_De_CustodiaDeChequeRetornoOcorrencia : Migration
    {
        /// <summary>
        /// The name comes from nameof of the domain class through PrefixoDaCobranca. Renaming
        /// CustodiaDeChequeRetornoOcorrencia changes the name that both Up and Down use, so Down
        /// would then miss a table that was created under the old name.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(CustodiaDeChequeRetornoOcorrencia));

        /// <summary>
        /// Descrição: Tabela que registra as ocorrências do retorno da custódia de cheque.
        /// </summary>
        public override void Up() => Create
            .Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
            .WithColumn("Status").AsInt32().Nullable()
            .WithColumn("ContratoId").AsInt32().Nullable()
            .WithColumn("OcorrenciaCodigo").AsAnsiString(20).Nullable()
            .WithColumn("Banco").AsAnsiString(30).Nullable()
            .WithColumn("Agencia").AsAnsiString(50).Nullable()
            .WithColumn("ContaBancaria").AsAnsiString(60).Nullable()
            .WithColumn("ChequeId").AsInt32().Nullable()
            .WithColumn("NumeroDoCheque").AsInt32().Nullable()
            .WithColumn("ValorCheque").AsDecimal().Nullable()
            .WithColumn("ValorJuros").AsDecimal().Nullable()
            .WithColumn("ValorIof").AsDecimal().Nullable()
            .WithColumn("ValorOutrasTaxas").AsDecimal().Nullable()
            .WithColumn("Identificado").AsBoolean().Nullable()
            .WithColumn("ParceiroCodigo").AsAnsiString(20).Nullable()
            .WithColumn("ParceiroNome").AsAnsiString(200).Nullable()
            .WithColumn("Processado").AsBoolean().Nullable()
            .WithColumn("OcorrenciaDescricao").AsAnsiString(400).Nullable()
            .WithColumn("OcorrenciaNome").AsAnsiString(100).Nullable()
            .WithColumn("LogDoProcessamento").AsAnsiString(500).Nullable()
            .WithColumn("DepositoId").AsInt32().Nullable()
            .WithColumn("RetornoId").AsInt32().Nullable()
            .WithColumn("DataOcorrencia").AsDateTime().NotNullable()
            .WithColumn("DataCheque").AsDateTime().NotNullable()
            .WithColumn("CodigoCheque").AsInt32().Nullable()
            ;


        /// <summary>
        /// Dropping the table also discards every row stored in it.
        /// </summary>
        public override void Down() => Delete
            .Table(_nomeDaTabela);

    }
}
