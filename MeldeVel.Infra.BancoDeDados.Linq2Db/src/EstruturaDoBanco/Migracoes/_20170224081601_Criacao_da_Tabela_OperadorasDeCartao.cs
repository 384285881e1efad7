using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The card operators of each consolidator, as TodasAsOperadoras reads them (OperadoraDeCartao): the first commit
    /// holds no migration that creates the table that _20170224081630 and the later ones fill. A database that has the
    /// table already keeps it.
    /// </summary>
    [Migration(20170224081601, "Criação da Tabela OperadorasDeCartao")]
    public class _20170224081601_Criacao_da_Tabela_OperadorasDeCartao : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabelaOperadoraDeCartao).Exists())
                return;

            Create.Table(_nomeDaTabelaOperadoraDeCartao)
                .WithColumn("Codigo").AsString(5).PrimaryKey()
                .WithColumn("ConsolidadorCodigo").AsString(5).PrimaryKey()
                .WithColumn("Nome").AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaOperadoraDeCartao);
        }
    }
}
