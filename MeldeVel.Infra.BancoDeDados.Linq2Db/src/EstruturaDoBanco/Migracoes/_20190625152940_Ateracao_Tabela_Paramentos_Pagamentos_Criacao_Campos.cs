/*
 * Adds a nullable boolean column NaoSugerirComoPadraoAgruparParcelas to the prefixed Parametro
 * table, and Down drops it again.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190625152940, "Criação de campos [NaoSugerirComoPadraoAgruparParcelas] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20190625152940_Ateracao_Tabela_Paramentos_Pagamentos_Criacao_Campos : Migration
    {
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // The existence check makes Up a no-op when the column is already present, so a
            // database that already has it passes instead of failing on duplicate creation.
            if (!Schema.Table(_nomeDaTabelaParametro).Column("NaoSugerirComoPadraoAgruparParcelas").Exists())
                Create.Column("NaoSugerirComoPadraoAgruparParcelas").OnTable(_nomeDaTabelaParametro).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("NaoSugerirComoPadraoAgruparParcelas").FromTable(_nomeDaTabelaParametro);
        }
    }
}
