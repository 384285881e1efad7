/*
 * Redefines LogDoProcessamento in OcorrenciaDoRetornoDeOrdemDePagamento as a nullable string of up
 * to 2000 characters.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240104103500, "Alteração do campo [LogDoProcessamento] na Tabela [OcorrenciaDoRetornoDeOrdemDePagamento] ")]
    public class _20240104103500_Alteracao_Campo_Log_Processamento_Tabela__Ocorrencia_Retorno_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Nullable keeps rows that have no processing log valid under the new definition.
            Alter.Table(_nomeDaTabela).AlterColumn("LogDoProcessamento").AsString(2000).Nullable();

        }

        public override void Down()
        {
        }
    }
}
