/*
 * Creates the prefixed AdministracaoDeCreditoRetornoErro table on Up and drops the whole table,
 * with its rows, on Down.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240520110801, "Criação tabela AdministracaoDeCreditoRetornoOcorrenciaMotivo")]
    public class _20240520110801_Criacao_Da_Tabela_De_AdministracaoDeCreditoRetornoErro : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoRetornoErro".PrefixoDaCobranca();
        public override void Up()
        {
            // Codigo is an identity primary key whose constraint is named PK_<prefixed table>_Id.
            // ErroCodigo is non-Unicode (AnsiString, up to 150) while Descricao is Unicode (up to
            // 200). Every other column accepts null.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("OcorrenciaId").AsInt32().Nullable()
                .WithColumn("ErroCodigo").AsAnsiString(150).Nullable()
                .WithColumn("Descricao").AsString(200).Nullable()
                .WithColumn("StatusTitulo").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        } 
    }
}
