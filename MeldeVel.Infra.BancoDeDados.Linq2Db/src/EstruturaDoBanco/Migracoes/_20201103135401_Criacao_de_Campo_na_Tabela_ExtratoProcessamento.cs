/*
 * Adds the nullable integer column NrTentativaProcessamento with a default of 0 to the
 * ExtratoProcessamento table, and Down drops it again.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator.Runner;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20201103135401, "Criação do Campo [NrTentativaProcessamento] na Tabela ExtratoProcessamento")]
    public class _20201103135401_Criacao_de_Campo_na_Tabela_ExtratoProcessamento : FluentMigrator.Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamento");



        public override void Up()
        {

            // Same column shape as in RetornoDeOrdemDePagamento: inserts that omit the column get
            // 0, and an explicit NULL is still allowed.
            Create.Column("NrTentativaProcessamento").OnTable(_nomeDaTabela).AsInt32().WithDefaultValue(0).Nullable();
           
        }

        public override void Down()
        {

            // Drops the column together with any data stored in it.
            Delete.Column("NrTentativaProcessamento").FromTable(_nomeDaTabela);

        }

    }
}
