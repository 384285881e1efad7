/*
 * Redefines the NossoNumero column of the prefixed OcorrenciaDoRetornoDeOrdemDePagamento table as
 * a nullable string of up to 25 characters.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170828113301, "Alteracao do Tamanho do Campo NossoNumero da Tabela OcorrenciaDoRetornoDeOrdemDePagamento")]
    public class _20170828113301_Alteracao_Tamanho_Campo_NossoNumero_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento
        : Migration
    {
        /// <summary>
        /// The table name goes through PrefixoDeTabela, as in the other migrations here, so the
        /// bare entity name is never used directly.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AlterColumn("NossoNumero").AsString(25).Nullable();
        }

        public override void Down()
        {
        }
    }
}
