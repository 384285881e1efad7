/*
 * Adds the nullable columns ParceiroCodigo (15 characters) and ParceiroNome (100 characters) to
 * the table PrefixoDeTabela names for "OcorrenciaDoRetornoDeOrdemDePagamento". Down drops both
 * columns along with their values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160711170101, "Criação de Campos[ParceiroCodigo e ParceiroNome] nas Ocorrencias do Retorno da Ordem de Pagamento")]
    public class _20160711170101_Criacao_Campos_OcorrenciaDoRetornoDaOrdemDePagamento : Migration
    {
        readonly string _nomeDaTabeladeOcorrenciaDeRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Each column is added by its own Alter.Table expression. Because both are nullable,
            // existing rows simply get no value and no default is needed.
            Alter.Table(_nomeDaTabeladeOcorrenciaDeRetornoDeOrdemDePagamento)
     .AddColumn("ParceiroCodigo").AsString(15).Nullable();

            Alter.Table(_nomeDaTabeladeOcorrenciaDeRetornoDeOrdemDePagamento)
         .AddColumn("ParceiroNome").AsString(100).Nullable();
        }

        public override void Down()
        {
            // Both columns added by Up are removed, so after a rollback the table has the shape it
            // had before this version.
            Delete.Column("ParceiroCodigo").FromTable(_nomeDaTabeladeOcorrenciaDeRetornoDeOrdemDePagamento);
            Delete.Column("ParceiroNome").FromTable(_nomeDaTabeladeOcorrenciaDeRetornoDeOrdemDePagamento);

        }
    }
}
