/*
 * Drops the CodigoFilial and NomeFilial columns from the AdministracaoAprovacao table, and Down
 * recreates them empty.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210405145801, "Remoção do campo [CodigoFilial, NomeFilial] na tabela [AdministracaoAprovacao]")]
    public class _20210405145801_Remocao_do_Campo_da_Tabela_AdministracaoAprovacao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AdministracaoAprovacao");

        public override void Up()
        {
            // No existence check is made here, so each column must exist when Up runs.
            Delete.Column("CodigoFilial").FromTable(_nomeDaTabela);
            Delete.Column("NomeFilial").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
            // Down restores only the column definitions, both nullable, and none of the data they
            // held.
            Create.Column("CodigoFilial").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("NomeFilial").OnTable(_nomeDaTabela).AsString(255).Nullable();
        }
    }
}
