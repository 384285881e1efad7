/*
 * Widens the Ocorrencia column of the prefixed OcorrenciasDoPagamento table to a nullable string
 * of up to 4000 characters. Rollback makes no schema change, so the column keeps the wider size.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221026083915L,
        "Alteração do Tamanho do Campo Ocorrencia da tabela OcorrenciasDoPagamento")]
    public class _20221026083915_Alteracao_Campo_Ocorrencia_Da_Tabela_OcorrenciasDoPagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("OcorrenciasDoPagamento");

        public override void Up()
        {
            // Alter.Column restates the whole column definition, so type and nullability are given
            // together here.
            Alter.Column("Ocorrencia").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        }

        public override void Down()
        {
        }
    }
}
