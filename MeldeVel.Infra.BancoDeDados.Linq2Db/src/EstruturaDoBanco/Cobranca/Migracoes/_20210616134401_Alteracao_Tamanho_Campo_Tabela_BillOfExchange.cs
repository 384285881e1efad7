/*
 * Redefines the Comments column of the prefixed BillOfExchange table as a nullable string of
 * length 280.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210616134401, "Alteração do Tamanho dos campos [Comments] na tabela BillOfExchange")]
    public class _20210616134401_Alteracao_Tamanho_Campo_Tabela_BillOfExchange : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BillOfExchange");

        public override void Up()
        {
            // Type, length and nullability are all given because Alter.Column replaces the
            // column's definition rather than changing a single attribute.
            Alter.Column("Comments").OnTable(_nomeDaTabela).AsString(280).Nullable();
        }

        public override void Down()
        {
            
        }
    }
}
