/*
 * Adds the nullable boolean column NaoValidarDataNaConciliacao to ContratosDeCartaoDeCredito
 * through Alter.Table on Up and deletes it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200727085401L, "Criação de Campo [NaoValidarDataNaConciliacao] na tabela ContratosDeCartaoDeCredito")]
    public class _20200727085401_Criacao_Campo_Na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Nullable, so rows already in the table get NULL and no default value is needed for
            // the column to be added.
            Alter.Table(_nomeDaTabela)
                 .AddColumn("NaoValidarDataNaConciliacao").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NaoValidarDataNaConciliacao").FromTable(_nomeDaTabela);
        }
    }
}
