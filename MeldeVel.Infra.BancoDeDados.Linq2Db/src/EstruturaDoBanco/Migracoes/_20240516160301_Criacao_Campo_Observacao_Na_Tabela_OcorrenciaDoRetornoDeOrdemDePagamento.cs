using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds Observacao to the payment return's occurrences (mapped on OcorrenciaDoRetornoDeOrdemDePagamento; the
    /// payment return writes there why an occurrence was refused, up to the processing log's 2000 characters).
    /// </summary>
    [Migration(20240516160301, "Criação do Campo [Observacao] na Tabela OcorrenciaDoRetornoDeOrdemDePagamento")]
    public class _20240516160301_Criacao_Campo_Observacao_Na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            Create.Column("Observacao")
                .OnTable(_nomeDaTabela)
                .AsString(2000)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("Observacao").FromTable(_nomeDaTabela);
        }
    }
}
