/*
 * Widens the ObervacoesDoDiario column of the prefixed PagamentoParcela table to a nullable string
 * of 500 characters.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230918081801, "Alteracao do Tamanho do Campo ObservacoesDoDiario da Tabela IV_IB_PagamentoParcela")]
    public class _20230918081801_Alteracao_Tamanho_Campo_ObservacoesDoDiario_Da_Tabela_IV_IB_PagamentoParcela : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentoParcela");
        public override void Up()
        {
            // AlterColumn restates the whole column definition, so nullability is given again
            // along with the new length.
            Alter.Table(_nomeDaTabela)
                 .AlterColumn("ObervacoesDoDiario")
                 .AsString(500)
                 .Nullable()
                 ;
        }

        public override void Down()
        {
        }
    }
}
