/*
 * Adds three nullable 50-character string columns, ReservadoSerasa1 to ReservadoSerasa3, to
 * AdministracaoDeCreditoRemessaLinha, and Down drops them one at a time. Its version
 * 20240318130801 comes just before 130802 and 130803, which add the same columns to the
 * return-occurrence and file tables. FluentMigrator runs the three in version order.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240318130801, "Criação campo [ReservadoSerasa1, ReservadoSerasa2, ReservadoSerasa3] na tabela de [AdministracaoDeCreditoRemessaLinha]")]
    public class _20240318130801_Criacao_De_Colunas_Na_Tabela_AdministracaoDeCreditoRemessaLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessaLinha");


        public override void Up()
        {
            Alter
                .Table(_nomeDaTabela)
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
