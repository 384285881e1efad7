/*
 * Adds a nullable boolean column PermitirSomenteUmLoteNaRemessa to the table named by
 * PrefixoDeTabela("ContratoDePagamento") on Up and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190116105929, "Criação do Campo [PermitirSomenteUmLoteNaRemessa] na Tabela ContratoDePagamento")]
    public class _20190116105929_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            Create.Column("PermitirSomenteUmLoteNaRemessa").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("PermitirSomenteUmLoteNaRemessa").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// This field is declared last, but as a field initializer it is set when the instance is
        /// built, before Up or Down can run.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
    }
}
