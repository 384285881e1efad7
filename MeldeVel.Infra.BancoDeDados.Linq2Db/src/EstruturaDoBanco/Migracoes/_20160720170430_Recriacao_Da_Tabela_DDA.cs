/*
 * Defines a FluentMigrator migration for the DDA table. Up builds the whole table in a single
 * fluent create expression. Down drops it. Both use one table name, which comes from the
 * PrefixoDeTabela helper reached through the Arquivo alias.
 */
using Arquivo = MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using FluentMigrator;

    /// <summary>
    /// FluentMigrator applies migrations in ascending version order and records each applied
    /// version. This number decides where the migration runs in that order. Changing it makes the
    /// runner treat the class as a new, unapplied migration.
    /// </summary>
    [Migration(20160720170430, "Recriação da Tabela de DDA")]
    public class _20160720170430_Recriacao_Da_Tabela_DDA : Migration
    {
        /// <summary>
        /// The name is computed once per type and shared by Up and Down. That keeps Down dropping
        /// exactly the table Up created, whatever prefix the helper adds.
        /// </summary>
        private static readonly string TabelaDeDda = Arquivo.PrefixoDeTabela("DDA");

        /// <summary>
        /// Each column without Nullable is created NOT NULL, because FluentMigrator makes columns
        /// non-nullable by default. Rows inserted later must therefore supply values such as
        /// StatusId, the Empresa account fields, the title dates and amount, the Cedente data,
        /// CobrancaCodigoCarteira, DataDoArquivo, DataDoProcesso and CompanyId.
        /// </summary>
        public override void Up()
        {
            // The key constraint name is built from the prefixed table name. For a table named T
            // it becomes Pk_T_Codigo, so it follows any prefix change. Codigo is an identity
            // column, so the database generates it and inserts should omit it. The desconto, multa
            // and DataLimitePagamento dates are stored as 10-character strings, while the title,
            // file and process dates use AsDate. Code that reads or writes them must handle both
            // forms.
            this.Create
                .Table(TabelaDeDda)
                .WithColumn("Codigo")
                .AsInt32()
                .PrimaryKey("Pk_" + TabelaDeDda + "_Codigo")
                .Identity()

                .WithColumn("StatusId").AsInt32()
                .WithColumn("CodigoDoContrato").AsInt32()

                .WithColumn("EmpresaInscricao").AsString(20)
                .WithColumn("EmpresaCodigoBanco").AsString(5)
                .WithColumn("EmpresaCodigoConvenio").AsString(20)
                .WithColumn("EmpresaAgencia").AsString(10)
                .WithColumn("EmpresaAgenciaDigito").AsString(4).Nullable()
                .WithColumn("EmpresaContaNumero").AsString(15)
                .WithColumn("EmpresaContaDigito").AsString(4).Nullable()

                .WithColumn("CodigoDeBarras").AsString(100).Nullable()
                .WithColumn("LinhaDigitavel").AsString(100).Nullable()
                .WithColumn("NumeroTituloCobranca").AsString(30)
                .WithColumn("EmissaoTitulo").AsDate()
                .WithColumn("VencimentoTitulo").AsDate()
                .WithColumn("ValorNominalTitulo").AsDouble()
                .WithColumn("CedenteTipoInscricao").AsInt32()
                .WithColumn("CedenteNumeroInscricao").AsString(20)
                .WithColumn("CedenteNome").AsString(100)
                .WithColumn("CobrancaCodigoMoeda").AsInt32().Nullable()
                .WithColumn("CobrancaBancoCodigo").AsString(5).Nullable()

                .WithColumn("CobrancaAgencia").AsString(10).Nullable()
                .WithColumn("CobrancaAgenciaDigito").AsString(4).Nullable()
                .WithColumn("CobrancaConta").AsString(15).Nullable()
                .WithColumn("CobrancaContaDigito").AsString(4).Nullable()
                .WithColumn("CobrancaPraca").AsString(50).Nullable()
                .WithColumn("CobrancaCodigoCarteira").AsString(5)
                .WithColumn("EspecieTitulo").AsString(5).Nullable()
                .WithColumn("Codigo1Desconto").AsInt32().Nullable()
                .WithColumn("Data1Desconto").AsString(10).Nullable()
                .WithColumn("Percentual1Desconto").AsDouble().Nullable()
                .WithColumn("Valor1Desconto").AsDouble().Nullable()
                .WithColumn("Codigo2Desconto").AsInt32().Nullable()
                .WithColumn("Data2Desconto").AsString(10).Nullable()
                .WithColumn("Percentual2Desconto").AsDouble().Nullable()
                .WithColumn("Valor2Desconto").AsDouble().Nullable()
                .WithColumn("Codigo3Desconto").AsInt32().Nullable()
                .WithColumn("Data3Desconto").AsString(10).Nullable()
                .WithColumn("Percentual3Desconto").AsDouble().Nullable()
                .WithColumn("Valor3Desconto").AsDouble().Nullable()
                .WithColumn("CodigoDeProtesto").AsInt32().Nullable()
                .WithColumn("DiasProtesto").AsInt32().Nullable()

                .WithColumn("DataLimitePagamento").AsString(10).Nullable()
                .WithColumn("CodigoMulta").AsInt32().Nullable()
                .WithColumn("DataMulta").AsString(10).Nullable()
                .WithColumn("PercentualMulta").AsDouble().Nullable()
                .WithColumn("ValorDaMulta").AsDouble().Nullable()
                .WithColumn("CodigoJurosMora").AsInt32().Nullable()
                .WithColumn("JurosMora").AsDouble().Nullable()
                .WithColumn("PercentualJuroMora").AsDouble().Nullable()
                .WithColumn("ValorAbatimento").AsDouble().Nullable()
                .WithColumn("SacadorAvalistaNome").AsString(100).Nullable()
                .WithColumn("SacadorAvalistaTipoInscricao").AsString(20).Nullable()

                .WithColumn("SacadorAvalistaNumeroInscricao").AsString(20).Nullable()
                .WithColumn("Instrucao1").AsString(100).Nullable()
                .WithColumn("Instrucao2").AsString(100).Nullable()
                .WithColumn("CodigoParceiro").AsString(15).Nullable()
                .WithColumn("ChaveBoleto").AsInt32().Nullable()
                .WithColumn("CodigoDoContasAPagar").AsInt32().Nullable()
                .WithColumn("NomeDoArquivo").AsString(100).Nullable()
                .WithColumn("DataDoArquivo").AsDate()
                .WithColumn("UsuarioDoProcesso").AsString(50).Nullable()
                .WithColumn("DataDoProcesso").AsDate()
                .WithColumn("CompanyId").AsInt32();
        }

        /// <summary>
        /// Down removes the table together with all of its rows. Running Up again recreates the
        /// structure empty.
        /// </summary>
        public override void Down()
        {
            // Dropping by the shared field keeps the name in step with the one used in Up.
            this.Delete.Table(TabelaDeDda);
        }
    }
}
