/*
 * Adds a nullable decimal column, ValorOutraEntidade, to the BoletoComplemento table and drops it
 * in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210430171455, "Criação dos campos [ValorOutraEntidade] na tabela BoletoComplemento")]
    public class _20210430171455_Criacao_de_Campo_na_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = PrefixoDeTabela("BoletoComplemento");

        public override void Up()
        {
            // Because it is nullable, the column can be added to a table that already has rows
            // without giving a default. AsDecimal with no arguments leaves precision and scale to
            // the generator's default.
            Create.Column("ValorOutraEntidade").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ValorOutraEntidade").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
