/*
 * Adds two nullable ANSI string columns to the Parametro table, EmailAssuntoCustomizadoTemplate up
 * to 400 characters and EmailMensagemCustomizadaTemplate up to 4000, in a single Alter.Table
 * expression; Down drops each column with its own delete.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220120110710, "Criação do Campos [ EmailAssuntoCustomizadoTemplate, EmailMensagemCustomizadaTemplate] na tabela Parametro")]
    public class _20220120110710_Criacao_de_Campo_na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        /// <summary>
        /// Each Nullable call applies to the column declared just before it in the chain.
        /// </summary>
        public override void Up()
            => this.Alter.Table(_nomeDaTabela)
                .AddColumn("EmailAssuntoCustomizadoTemplate")
                .AsAnsiString(400)
                .Nullable()
                .AddColumn("EmailMensagemCustomizadaTemplate")
                .AsAnsiString(4000)
                .Nullable();

        public override void Down()
        {
            this.Delete.Column("EmailAssuntoCustomizadoTemplate")
                   .FromTable(_nomeDaTabela);

            this.Delete.Column("EmailMensagemCustomizadaTemplate")
                   .FromTable(_nomeDaTabela);
        }



    }
}
