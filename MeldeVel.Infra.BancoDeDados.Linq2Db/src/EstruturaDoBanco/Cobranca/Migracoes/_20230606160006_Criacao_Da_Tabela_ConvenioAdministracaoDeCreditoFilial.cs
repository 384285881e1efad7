/*
 * Creates the ConvenioAdministracaoDeCreditoFilial table and drops it on rollback. Each row pairs
 * a ConvenioCodigo with a FilialCodigo and carries an EmpresaNome.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160006, "Criação da Tabela ConvenioAdministracaoDeCreditoFilial")]
    public class _20230606160006_Criacao_Da_Tabela_ConvenioAdministracaoDeCreditoFilial : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCreditoFilial");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("ConvenioCodigo").AsInt32().NotNullable()
                .WithColumn("FilialCodigo").AsInt32().NotNullable()
                .WithColumn("EmpresaNome").AsString(100).NotNullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
