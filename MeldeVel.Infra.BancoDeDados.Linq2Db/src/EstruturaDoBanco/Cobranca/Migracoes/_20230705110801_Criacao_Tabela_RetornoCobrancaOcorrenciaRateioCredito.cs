/*
 * Creates a table of credit apportionment rows for collection return occurrences and drops it in
 * Down. Up and Down share one table name, so rollback removes the same table that Up created.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230705110801, "Criação da Tabela RetornoCobrancaOcorrenciaRateioCredito")]
    public class _20230705110801_Criacao_Tabela_RetornoCobrancaOcorrenciaRateioCredito : Migration
    {
        /// <summary>
        /// The name is derived from the domain type's name through the PrefixoDaCobranca extension,
        /// so renaming that type changes which table this migration targets.
        /// </summary>
        private readonly string _nomeDaTabela = nameof(RetornoCobrancaOcorrenciaRateioCredito).PrefixoDaCobranca();

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity()
                .WithColumn("OcorrenciaCodigo").AsInt32().Nullable()
                .WithColumn("NumeroControle").AsString(50).Nullable()
                .WithColumn("NossoNumero").AsString(30).Nullable()
                .WithColumn("Banco").AsString(10).Nullable()
                .WithColumn("Agencia").AsString(15).Nullable()
                .WithColumn("Conta").AsString(20).Nullable()
                .WithColumn("ValorCredito").AsDecimal().Nullable()
                .WithColumn("ValorEncargo").AsDecimal().Nullable()
                .WithColumn("FilialId").AsInt32().Nullable()
                .WithColumn("ContaContabil").AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
