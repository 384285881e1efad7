/*
 * Redefines ValorPago and ValorLancamento in OcorrenciaDoRetornoDeOrdemDePagamento as
 * decimal(18,2).
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240103115100, "Alteração do campo [ValorPago] e [ValorLancamento] na Tabela [OcorrenciaDoRetornoDeOrdemDePagamento] ")]
    public class _20240103115100_Alteracao_Campo_Tabela__Ocorrencia_Retorno_Pagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // With precision 18 and scale 2, 16 digits remain before the point, so the largest
            // value stored is 9999999999999999.99; extra decimal places are rounded to two.
            Alter.Table(_nomeDaTabela).AlterColumn("ValorPago").AsDecimal(18,2);
            Alter.Table(_nomeDaTabela).AlterColumn("ValorLancamento").AsDecimal(18, 2);

        }

        public override void Down()
        {
        }
    }
}
