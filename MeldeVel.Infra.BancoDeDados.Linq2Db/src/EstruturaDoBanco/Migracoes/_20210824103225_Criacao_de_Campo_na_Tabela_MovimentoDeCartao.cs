/*
 * Adds two columns to MovimentosDeCartao: a boolean ProcessadoPeloServico that defaults to false,
 * and a nullable DateTime DataProcessamentoPeloServico. Down drops both columns.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(
    version: 20210824103225,
    description: "Criação de campo [ProcessadoPeloServico, DataProcessamentoPeloServico] na Tabela [MovimentosDeCartao]")]
    public class _20210824103225_Criacao_de_Campo_na_Tabela_MovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabelaMovimentoDeCartao = PrefixoDeTabela("MovimentosDeCartao");
        public override void Up()
        {
            var tiposDeConexao = this.Resolve<ITiposDeConexaoComBancoDeDados>();

            // The default is written differently for each engine. On Hana the literal false is
            // placed raw into the SQL, and elsewhere the integer 0 is used, so rows start as not
            // processed either way.
            object valorPadraoParaBanco = tiposDeConexao.EhHana ? RawSql.Insert("false") : 0;

            Create.Column("ProcessadoPeloServico").OnTable(_nomeDaTabelaMovimentoDeCartao).AsBoolean().WithDefaultValue(valorPadraoParaBanco);
            // Rows that already exist when Up runs get null in this column.
            Create.Column("DataProcessamentoPeloServico").OnTable(_nomeDaTabelaMovimentoDeCartao).AsDateTime().Nullable();
        }
        public override void Down()
        {
            Delete.Column("ProcessadoPeloServico").FromTable(_nomeDaTabelaMovimentoDeCartao);
            Delete.Column("DataProcessamentoPeloServico").FromTable(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
