/*
 * Creates the OcorrenciasDoPagamento table, which records events tied to a boleto key, with
 * origin, text, user and date. Down drops it.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using BancoDeDados;
    using FluentMigrator;



    [Migration(20160729121930L, "Criação da Tabela [OcorrenciasDoPagamento]")]
    public class _20160729121930_Criacao_Tabela_OcorrenciasDoPagamento : Migration
    {
        internal static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDoPagamento");

        public override void Up()
        {
            // Codigo is an identity primary key, so the database numbers each row and inserts
            // leave the column out.
            Create.Table(NomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("ChaveBoleto").AsInt32()
                .WithColumn("Origem").AsInt32()
                .WithColumn("Ocorrencia").AsString(400)
                .WithColumn("UsuarioProcesso").AsString(30)
                .WithColumn("DataProcesso").AsDateTime()
            ;
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabela);
        }
    }
}
