/*
 * Renames the LancamentoPagamento table by putting Temple_ in front of its prefixed name, and Down
 * renames it back; for a prefixed name X, Up produces Temple_X.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231204115955, "Renomear a Tabela [LancamentoPagamento] para migracao de dados")]
    public class _20231204115955_Renomear_Tabela_Lancamento_Pagamento_Antiga : Migration
    {
        /// <summary>
        /// The field is static, so Up and Down both build their names from the same value.
        /// </summary>
        private static readonly string LancamentoPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("LancamentoPagamento");

        public override void Up()
        {
            Rename.Table(LancamentoPagamento).To($"Temple_{LancamentoPagamento}");
        }

        public override void Down()
        {
            Rename.Table($"Temple_{LancamentoPagamento}").To(LancamentoPagamento);
        }
    }
}
