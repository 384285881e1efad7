/*
 * Adds ReservadoSerasa1, ReservadoSerasa2 and ReservadoSerasa3 as nullable 50-character strings to
 * ArquivosAdministracaoDeCredito. This completes the three tables that receive these columns under
 * versions 20240318130801 to 20240318130803. The class name refers to SerialDaNf, but only the
 * ReservadoSerasa columns change.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240318130803, "Criação campo [ReservadoSerasa1, ReservadoSerasa2, ReservadoSerasa3] na tabela de [ArquivosAdministracaoDeCredito]")]
    public class _20240318130803_Criacao_Coluna_SerialDaNf_Na_Tabela_ArquivosAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ArquivosAdministracaoDeCredito");

        public override void Up()
        {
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
            // Each delete is a separate expression, so Down mirrors the three columns that Up
            // added.
            Delete.Column("ReservadoSerasa1").FromTable(_nomeDaTabela);
            Delete.Column("ReservadoSerasa2").FromTable(_nomeDaTabela);
            Delete.Column("ReservadoSerasa3").FromTable(_nomeDaTabela);
        }
    }
}
