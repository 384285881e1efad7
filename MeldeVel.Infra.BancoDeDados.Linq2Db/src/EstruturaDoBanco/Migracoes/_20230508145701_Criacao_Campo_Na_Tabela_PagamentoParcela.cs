/*
 * Adds a nullable 32-bit integer column ContaPagarId to the prefixed PagamentoParcela table. Down
 * drops it, discarding its values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230508145701, "Criação do Campo [ ContaPagarId ] na Tabela PagamentoParcela")]
    public class _20230508145701_Criacao_Campo_Na_Tabela_PagamentoParcela : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentoParcela");

        /// <summary>
        /// Because the column is nullable, current rows receive null and need no default.
        /// </summary>
        public override void Up()
             => Alter.Table(_nomeDaTabela)
                 .AddColumn("ContaPagarId")
                 .AsInt32().Nullable();

        public override void Down() => Delete.Column("ContaPagarId").FromTable(_nomeDaTabela);
    }
}
