/*
 * Adds one nullable boolean column to the credit card contracts table in Up and drops it in Down,
 * both using the same prefixed table name.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180328074541, "Criação do Campo [RemoverZeroEsquerdaComprovante] na Tabela ContratosDeCartaoDeCredito")]
    public class _20180328074541_Criacao_Campo_na_Tabela_ContratoDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = "ContratosDeCartaoDeCredito".PrefixoDeTabela();

        public override void Up()
        {
            // The column is nullable with no default, so existing rows hold null once the column
            // is added.
            Create.Column("RemoverZeroEsquerdaComprovante").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("RemoverZeroEsquerdaComprovante").FromTable(_nomeDaTabela);
        }
    }
}
