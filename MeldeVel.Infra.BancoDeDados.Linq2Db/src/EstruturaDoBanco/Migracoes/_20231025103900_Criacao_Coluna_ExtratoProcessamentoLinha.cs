/*
 * Adds a nullable decimal column SaldoInicial to the ExtratoProcessamentoLinha table when the
 * migration runs up, and drops it again on the way down; the version number in the attribute fixes
 * its place among the other migrations.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231025103900,"Criacao de Campo [SaldoInicial] na Tabela ExtratoProcessamentoLinha")]
    public class _20231025103900_Criacao_Coluna_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            Create.Column("SaldoInicial")
                .OnTable(_nomeDaTabela)
                .AsDecimal()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("SaldoInicial").FromTable(_nomeDaTabela);
        }
    }
}
