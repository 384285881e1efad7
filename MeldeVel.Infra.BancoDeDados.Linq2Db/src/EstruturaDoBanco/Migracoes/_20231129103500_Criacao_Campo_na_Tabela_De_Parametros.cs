/*
 * Adds a nullable boolean InstrucaoJurosEMultaPadrao column to the Parametro table, and Down drops
 * it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231129103500, "Criação do campo [InstrucaoJurosEMultaPadrao] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231129103500_Criacao_Campo_na_Tabela_De_Parametros : Migration
    {
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // Create.Column adds to an existing table, so Parametro must already exist; with no
            // default given, the column reads null for existing rows and for inserts that leave it
            // out.
            Create.Column("InstrucaoJurosEMultaPadrao")
                .OnTable(_nomeDaTabelaParametro)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("InstrucaoJurosEMultaPadrao")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
