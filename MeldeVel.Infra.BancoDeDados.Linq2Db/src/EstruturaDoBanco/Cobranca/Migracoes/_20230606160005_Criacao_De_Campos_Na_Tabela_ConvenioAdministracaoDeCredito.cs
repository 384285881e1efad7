/*
 * Adds three nullable string columns of up to 50 characters, OutrasInformacoes1,
 * OutrasInformacoes2 and OutrasInformacoes3, to ConvenioAdministracaoDeCredito.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160005, "Criação dos Campos Outras Informações na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160005_Criacao_De_Campos_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            // Each column is added in its own Alter.Table expression. Being nullable, each can be
            // added to a table that already holds rows.
            Alter.Table(_nomeDaTabela)
                .AddColumn("OutrasInformacoes1").AsString(50).Nullable();

            Alter.Table(_nomeDaTabela)
                .AddColumn("OutrasInformacoes2").AsString(50).Nullable();

            Alter.Table(_nomeDaTabela)
                .AddColumn("OutrasInformacoes3").AsString(50).Nullable();
        }

        public override void Down()
        {
        }
    }
}
