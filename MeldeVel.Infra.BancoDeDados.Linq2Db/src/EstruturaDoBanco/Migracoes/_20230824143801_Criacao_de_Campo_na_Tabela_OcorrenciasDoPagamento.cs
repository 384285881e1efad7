/*
 * Adds the nullable string column JsonEnviadoNaApi, up to 4000 characters long, to the prefixed
 * OcorrenciasDoPagamento table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230824143801, "Criacao de Campo [JsonEnviadoNaApi] na Tabela OcorrenciasDoPagamento")]
    public class _20230824143801_Criacao_de_Campo_na_Tabela_OcorrenciasDoPagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciasDoPagamento");
        public override void Up()
        {
            // The 4000-character limit bounds the size of the JSON that fits here. The column is
            // nullable, so existing occurrences keep NULL.
            Create.Column("JsonEnviadoNaApi")
                .OnTable(_nomeDaTabela)
                .AsString(4000)
                .Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("JsonEnviadoNaApi")
                  .FromTable(_nomeDaTabela)
                  ;
        }
    }
}
