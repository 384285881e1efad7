/*
 * Adds a nullable decimal PercemtualTaxaAvista column to ProdutosDoContrato and removes it in
 * Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210610165619, "Criação do Campo [PercemtualTaxaAvista] na Tabela ProdutosDoContrato")]
    public class _20210610165619_Criacao_de_Campo_na_Tabela_ProdutosDoContrato : Migration
    {
        private readonly string _nomeDaTabelaProdutosDoContrato = PrefixoDeTabela("ProdutosDoContrato");

        public override void Up()
        {
            // Queries and mappings must use the column name exactly as written here. Precision and
            // scale come from the generator's default for AsDecimal.
            Create.Column("PercemtualTaxaAvista").OnTable(_nomeDaTabelaProdutosDoContrato).AsDecimal().Nullable();
        }

        public override void Down()
        {
            Delete.Column("PercemtualTaxaAvista").FromTable(_nomeDaTabelaProdutosDoContrato);
        }
    }
}
