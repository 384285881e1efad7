/*
 * Adds three nullable columns to the Pagamento table: NomeDoTerceiro and InscricaoTerceiro as
 * strings of up to 100 characters, and TipoInscricaoTerceiro as an integer. Down drops the same
 * three columns, one statement each.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231106082803, "Criação de Campos na Tabela de Pagamento")]
    public class _20231106082803_Criacao_De_Campos_Na_Tabela_Pagamentos : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");
        public override void Up()
        {
            // Each column is added by its own Alter.Table expression, and all three are nullable,
            // so rows already in the table need no value for them.
            Alter.Table(_nomeDaTabela).AddColumn("NomeDoTerceiro").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("InscricaoTerceiro").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("TipoInscricaoTerceiro").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NomeDoTerceiro").FromTable(_nomeDaTabela);
            Delete.Column("InscricaoTerceiro").FromTable(_nomeDaTabela);
            Delete.Column("TipoInscricaoTerceiro").FromTable(_nomeDaTabela);
        }
    }
}
