/*
 * Adds a nullable integer NumeroBoleto column to the prefixed DDA table and removes it on
 * rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230313115410, "Criação do Campo [NumeroBoleto] na Tabela de DDA")]
    public class _20230313115410_Criacao_Campo_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabelaDeDda = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("DDA");

        public override void Up()
        {
            // The column is nullable because existing rows have no value until the 20230313142159
            // migration fills them in.
            Alter.Table(this._nomeDaTabelaDeDda).AddColumn("NumeroBoleto").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NumeroBoleto").FromTable(this._nomeDaTabelaDeDda);
        }
    }
}
