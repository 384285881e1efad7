/*
 * Adds the nullable 50-character string column ContaRiscoSacadoCodigo to the prefixed
 * ContratoDePagamento table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator orders and records this migration by the attribute number 20230912091118, not
    /// by the number in the class name.
    /// </summary>
    [Migration(20230912091118, "Criacao de Campo [ContaRiscoSacadoCodigo] na Tabela ContratoDePagamento")]
    public class _20230912091115_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        public override void Up()
        {
            Create.Column("ContaRiscoSacadoCodigo")
                .OnTable(_nomeDaTabela)
                .AsString(50)
                .Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("ContaRiscoSacadoCodigo")
                  .FromTable(_nomeDaTabela)
                  ;
        }
    }
}
