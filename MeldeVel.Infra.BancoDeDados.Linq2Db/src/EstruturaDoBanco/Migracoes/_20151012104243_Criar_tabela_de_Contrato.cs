/*
 * Creates the bank contract table that configures payment files: bank, branch, account and
 * agreement, plus layout codes and directories for outgoing remittance and incoming return files.
 * Down deletes the table outright.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151012104243, TransactionBehavior.None)]
    public class _20151012104243_Criar_tabela_de_Contrato : Migration
    {
        internal static readonly string TabelaDeContrato = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Codigo is an identity key, so the database assigns it, and DataCadastro takes the
            // database's current date and time when no value is given. SequencialDaProximaRemessa
            // starts at 1 for a new contract. FormaDePagamentoDeBaixa is not nullable but defaults
            // to an empty string, so an insert that omits it still satisfies the constraint.
            Create.Table(TabelaDeContrato)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + TabelaDeContrato + "_Codigo").Identity()
                .WithColumn("Descricao").AsString(200)
                .WithColumn("DataCadastro").AsDateTime().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("CodigoDaFilial").AsInt32().Nullable()
                .WithColumn("CodigoDoBanco").AsString(5)
                .WithColumn("Agencia").AsString(30)
                .WithColumn("ContaCorrente").AsString(50)
                .WithColumn("NumeroDoConvenio").AsString(100)
                .WithColumn("CodigoDoLayoutDaRemessa").AsString(200)
                .WithColumn("SequencialDaProximaRemessa").AsInt32().WithDefaultValue(1)
                .WithColumn("DiretorioPadraoDeRemessa").AsString(500)
                .WithColumn("TemplateDoNomeDoArquivoDeRemessa").AsString(500)
                .WithColumn("CodigoDoLayoutDeRetorno").AsString(200)
                .WithColumn("DiretorioPadraoDoDeRetorno").AsString(500)
                .WithColumn("PermitirAlterarOcorrenciasNoRetorno").AsBoolean()
                .WithColumn("FormaDePagamentoDeBaixa").AsString(100).NotNullable().WithDefaultValue(string.Empty);
        }

        public override void Down()
        {
            Delete.Table(TabelaDeContrato);
        }
    }
}
