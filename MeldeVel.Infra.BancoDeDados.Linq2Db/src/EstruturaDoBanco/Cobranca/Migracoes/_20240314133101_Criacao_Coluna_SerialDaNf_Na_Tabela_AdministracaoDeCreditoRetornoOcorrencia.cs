/*
 * Adds SerialDaNf (string 40), InscricaoSacado (string 20) and an int ParcelaId, all nullable, to
 * AdministracaoDeCreditoRetornoOcorrencia. The migration description names only the first two.
 * Down deletes all three, so a rollback reverses everything Up added.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240314133101, "Criação campo [SerialDaNf, InscricaoSacado] na tabela de [AdministracaoDeCreditoRetornoOcorrencia]")]
    public class _20240314133101_Criacao_Coluna_SerialDaNf_Na_Tabela_AdministracaoDeCreditoRetornoOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRetornoOcorrencia");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("SerialDaNf")
                .AsString(40)
                .Nullable()
                .AddColumn("InscricaoSacado")
                .AsString(20)
                .Nullable()
            .AddColumn("ParcelaId")
                .AsInt32().Nullable();

        }

        public override void Down()
        {
            Delete.Column("SerialDaNf").FromTable(_nomeDaTabela);
            Delete.Column("InscricaoSacado").FromTable(_nomeDaTabela);
            Delete.Column("ParcelaId").FromTable(_nomeDaTabela);
        }
    }
}
