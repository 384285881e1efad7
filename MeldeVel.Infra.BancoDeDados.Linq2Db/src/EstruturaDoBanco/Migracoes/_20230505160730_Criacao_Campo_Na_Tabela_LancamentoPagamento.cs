/*
 * Adds a nullable 32-bit integer column CodigoContasPagar to the prefixed LancamentoPagamento
 * table. Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230505160730, "Criação do Campo [CodigoContasPagar] na Tabela LancamentoPagamento")]
    public class _20230505160730_Criacao_Campo_Na_Tabela_LancamentoPagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("LancamentoPagamento");

        /// <summary>
        /// Because the column is nullable, existing rows hold null until the application fills them
        /// in, so no default is set.
        /// </summary>
        public override void Up()
             => Alter.Table(_nomeDaTabela)
                 .AddColumn("CodigoContasPagar")
                 .AsInt32().Nullable();

        public override void Down() => Delete.Column("CodigoContasPagar").FromTable(_nomeDaTabela);
    }
}
