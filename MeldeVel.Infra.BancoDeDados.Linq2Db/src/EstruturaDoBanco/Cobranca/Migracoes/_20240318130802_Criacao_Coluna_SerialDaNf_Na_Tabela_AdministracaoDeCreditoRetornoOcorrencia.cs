/*
 * Adds the same three nullable ReservadoSerasa string columns, 50 characters each, to
 * AdministracaoDeCreditoRetornoOcorrencia, matching the remittance-line table, and Down removes
 * them. The class name mentions SerialDaNf, but the body changes only the ReservadoSerasa columns.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240318130802, "Criação campo [ReservadoSerasa1, ReservadoSerasa2, ReservadoSerasa3] na tabela de [AdministracaoDeCreditoRetornoOcorrencia]")]
    public class _20240318130802_Criacao_Coluna_SerialDaNf_Na_Tabela_AdministracaoDeCreditoRetornoOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRetornoOcorrencia");

        public override void Up()
        {
            // All three columns are added through one chained expression, and existing rows get
            // NULL in each.
            Alter.Table(_nomeDaTabela)
                .AddColumn("ReservadoSerasa1")
                .AsString(50)
                .Nullable()
                .AddColumn("ReservadoSerasa2")
                .AsString(50)
                .Nullable()
                .AddColumn("ReservadoSerasa3")
                .AsString(50)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("ReservadoSerasa1").FromTable(_nomeDaTabela);
            Delete.Column("ReservadoSerasa2").FromTable(_nomeDaTabela);
            Delete.Column("ReservadoSerasa3").FromTable(_nomeDaTabela);
        }
    }
}
