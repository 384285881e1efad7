using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The address types that TodosOsTipoDeEndereco reads and _20170127094130 renames: the first commit holds no
    /// migration that creates them, so this one does, with the descriptions _20170127094130's Down restores. A database
    /// that has the table already keeps it.
    /// </summary>
    [Migration(20170127094101, "Criação da Tabela TipoDeEndereco")]
    public class _20170127094101_Criacao_da_Tabela_TipoDeEndereco : Migration
    {
        private readonly string _nomeDaTabelaDeTipoDeEndereco = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeEndereco");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabelaDeTipoDeEndereco).Exists())
                return;

            Create.Table(_nomeDaTabelaDeTipoDeEndereco)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(100);

            Insert.IntoTable(_nomeDaTabelaDeTipoDeEndereco)
                .Row(new { Codigo = 1, Descricao = "Pagamento" })
                .Row(new { Codigo = 2, Descricao = "Entrega" });
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaDeTipoDeEndereco);
        }
    }
}
