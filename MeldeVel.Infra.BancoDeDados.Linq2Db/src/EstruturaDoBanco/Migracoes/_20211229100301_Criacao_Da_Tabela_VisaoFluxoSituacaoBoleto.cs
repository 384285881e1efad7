/*
 * A FluentMigrator migration whose Up creates the VisaoFluxoSituacaoBoleto table with an identity
 * Id and two nullable integers, and whose Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The runner records this version once it is applied, so the number must stay unique and
    /// unchanged among all migrations.
    /// </summary>
    [Migration(20211229100301, "Criação da Tabela VisaoFluxoSituacaoBoleto")]
    public class _20211229100301_Criacao_Da_Tabela_VisaoFluxoSituacaoBoleto : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoSituacaoBoleto");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("SituacaoId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
