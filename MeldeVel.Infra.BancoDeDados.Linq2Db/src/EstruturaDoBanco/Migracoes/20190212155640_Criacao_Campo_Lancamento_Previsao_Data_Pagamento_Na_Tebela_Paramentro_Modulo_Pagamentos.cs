/*
 * Adds a nullable boolean column LancamentoPrevisaoDataPagamento to the table named by
 * PrefixoDeTabela("Parametro") on Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190212155640, "Criação do Campo [LancamentoPrevisaoDataPagamento] na Tabela Paramentro")]
    public class _20190212155640_Criacao_Campo_Lancamento_Previsao_Data_Pagamento_Na_Tebela_Paramentro_Modulo_Pagamentos : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Down() => Delete.Column("LancamentoPrevisaoDataPagamento").FromTable(_nomeDaTabela);

        /// <summary>
        /// Because the column is nullable, it can be added to a table that already has rows without
        /// supplying a default.
        /// </summary>
        public override void Up() =>
            Create.Column("LancamentoPrevisaoDataPagamento").OnTable(_nomeDaTabela).AsBoolean().Nullable();
    }
}
