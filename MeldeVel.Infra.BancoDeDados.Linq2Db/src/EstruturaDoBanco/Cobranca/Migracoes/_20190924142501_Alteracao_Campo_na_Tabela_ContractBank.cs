/*
 * Widens the Demonstrative column of the prefixed ContractBank table to a 4000-character string
 * that accepts null.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190924142501, "Alteração do Tamanho do campo na tabela ContractBank")]

    public class _20190924142501_Alteracao_Campo_na_Tabela_ContractBank : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");
        public override void Up()
        {
            // AsString gives a Unicode string type, unlike the AsAnsiString columns in the other
            // migrations here.
            Alter.Column("Demonstrative").OnTable(_nomeDaTabela).AsString(4000).Nullable();

        }
        public override void Down()
        {

        }
    }
}
