/*
 * Adds int columns TipoDeComunicacao and TipoDeAutenticacao to ConsolidadorDeCartao, both with a
 * default of 0, and Down drops them.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170830084330, "Criação do Campo [TipoDeComunicacao,TipoDeAutenticacao] na tabela ConsolidadorDeCartao")]
    public class _20170830084330_Criacao_Campo_Na_Tabela_ConsolidadorDeCartao
        : Migration
    {
        private readonly string _nomeDaTabelaConsilidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// default(int) is 0, which matches code 0 in the lookup tables: "Arquivo Texto" for
        /// communication and "Nenhuma" for authentication.
        /// </summary>
        private int _tipoDeComunicacaoArquivoTexto = default(int);
        private int _tipoDeAutenticacaoNenhuma = default(int);

        public override void Up()
        {
            Create.Column("TipoDeComunicacao").OnTable(_nomeDaTabelaConsilidadorDeCartao).AsInt32().WithDefaultValue(_tipoDeComunicacaoArquivoTexto);
            Create.Column("TipoDeAutenticacao").OnTable(_nomeDaTabelaConsilidadorDeCartao).AsInt32().WithDefaultValue(_tipoDeAutenticacaoNenhuma);
        }

        public override void Down()
        {
            Delete.Column("TipoDeComunicacao").FromTable(_nomeDaTabelaConsilidadorDeCartao);
            Delete.Column("TipoDeAutenticacao").FromTable(_nomeDaTabelaConsilidadorDeCartao);
        }
    }
}
