/*
 * Drops the Temple_ copy of LancamentoPagamento. Its version number is later than the one of the
 * migration that copies rows out of it, so the copy runs first.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231204134259, "Deletar a Tabela [Temple_LancamentoPagamento]")]
    public class _20231204134259_Deletar_a_tabela_de_Temple_Lancamento_Pagamento : Migration
    {
        private static readonly string LancamentoPagamento = PrefixoDeTabela("LancamentoPagamento");

        public override void Up()
        {
            // The name is Temple_ followed by whatever PrefixoDeTabela returns.
            Delete.Table("Temple_" + LancamentoPagamento);
        }


        public override void Down()
        {
        }
    }
}
