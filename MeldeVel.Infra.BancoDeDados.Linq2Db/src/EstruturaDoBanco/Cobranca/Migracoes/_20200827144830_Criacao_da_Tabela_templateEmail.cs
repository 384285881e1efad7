/*
 * Creates the prefixed TemplateEmail table with an identity primary key Codigo and eight nullable
 * columns for the registration date, description, sending-day settings, e-mail options and
 * EmpresaId. Down drops the whole table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza a criação da tabela
    /// </summary>
    [Migration(20200827144830, "Criação da Tabela TemplateEmail")]
    public class _20200827144830_Criacao_da_Tabela_templateEmail : Migration {
        /// <summary>
        /// Built with the same expression as the later migration that removes EmpresaId, so both
        /// work on the same table.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("TemplateEmail");

        public override void Up() {
            // The primary key constraint is named PK_<table>_Codigo from the resolved name.
            // Identity makes the database generate Codigo, so inserts leave it out.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity().NotNullable()                
                .WithColumn("DataCadastro").AsDateTime().Nullable()
                .WithColumn("Descricao").AsString(100).Nullable()
                .WithColumn("NumeroDiasParaEnvio").AsInt32().Nullable()
                .WithColumn("DiasParaEnvioAutomatico").AsBoolean().Nullable()
                .WithColumn("EmailNaoEnviarDocumentoEmAnexo").AsBoolean().Nullable()
                .WithColumn("EmailMensagemCustomizada").AsString(2000).Nullable()
                .WithColumn("EmailAssuntoCustomizado").AsString(200).Nullable()
                .WithColumn("EmpresaId").AsInt32().Nullable();
        }

        public override void Down() {
            // Drops the table together with every row stored in it.
            Delete.Table(_nomeDaTabela);
        }
    }
}
