/*
 * Adds a nullable text column TemplateObservacaoDiario to ContratoDePagamento, and drops it again
 * on Down.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 09/06/2022 - Criacao de Campo [TemplateObservacaoDiario] na Tabela ContratoDePagamento
    /// </summary>
    [Migration(version: 20220609170722, "Criacao de Campo [TemplateObservacaoDiario] na Tabela ContratoDePagamento")]
    public class _20220609170722_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // AsAnsiString gives a non-Unicode string type of up to 400 characters, unlike the
            // Unicode AsString used elsewhere here. Because it is nullable with no default,
            // existing contracts hold null.
            Create.Column("TemplateObservacaoDiario")
                .OnTable(_nomeDaTabela)
                .AsAnsiString(400).Nullable();
        }

        public override void Down()
        {
            Delete.Column("TemplateObservacaoDiario")
                  .FromTable(_nomeDaTabela);
        }
    }
}
