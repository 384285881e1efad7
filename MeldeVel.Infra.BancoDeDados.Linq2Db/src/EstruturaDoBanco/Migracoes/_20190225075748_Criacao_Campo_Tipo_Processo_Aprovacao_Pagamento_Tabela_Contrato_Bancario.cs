/*
 * Adds a nullable 32-bit integer column TipoProcessoAprovacaoPagamento to the table named by
 * PrefixoDeTabela("ContratoDePagamento") on Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190225075748, "Criação de Campo [TipoProcessoAprovacaoPagamento] tabela de contrato bancario de pagamento")]
    public class _20190225075748_Criacao_Campo_Tipo_Processo_Aprovacao_Pagamento_Tabela_Contrato_Bancario : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        /// <summary>
        /// Up and Down share this field so both act on the same column name; rows already in the
        /// table get NULL.
        /// </summary>
        private readonly string _nomeDaColuna = "TipoProcessoAprovacaoPagamento";

        public override void Up()
        {
            Create.Column(_nomeDaColuna).OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column(_nomeDaColuna).FromTable(_nomeDaTabela);
        }
    }
}
