/*
 * Adds a nullable JsonRetornoApi string column of up to 4000 characters to the
 * OcorrenciasDoPagamento table. Down drops the same column again.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230928090501, "Criacao de Campo [JsonRetornoApi] na Tabela OcorrenciasDoPagamento")]
    public class _20230928090501_Criacao_de_Campo_na_Tabela_OcorrenciasDoPagamento : Migration
    {

        private readonly string _nomeDaTabela = PrefixoDeTabela(nameof(OcorrenciasDoPagamento));

        public override void Up()
        {
            Create
                .Column("JsonRetornoApi")
                .OnTable(_nomeDaTabela)
                .AsString(4000).Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards any values stored in it.
            Delete
                .Column("JsonRetornoApi")
                .FromTable(_nomeDaTabela);
        }
    }
}
