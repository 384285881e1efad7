/*
 * Adds nullable EmpresaId and DataCadastro columns to the renegotiation parameter table. Down
 * removes exactly those two columns, which returns the table to the shape its creating migration
 * gave it.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20191002161822, "Criação campos [EmpresaId] [DataCadastro] na tabela de [RenegociacaoParametro]")]
    public class _20191002161822_Criacao_Campo_Na_Tabela_De_Renegociacao_Parametro : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParametro");

        public override void Up()
        {
            // Both columns are nullable, so they can be added to a table that already has rows
            // without supplying a default value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("EmpresaId").AsInt32().Nullable()
                .AddColumn("DataCadastro").AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Column("EmpresaId").FromTable(_nomeDaTabela);
            Delete.Column("DataCadastro").FromTable(_nomeDaTabela);
        }
    }
}
