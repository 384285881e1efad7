/*
 * Adds the nullable boolean column ValidarValoresConciliacaoAutomatica to the prefixed
 * ContratosDeCartaoDeCredito table; Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190701113210, "Criação de Campo [ValidarValoresConciliacaoAutomatica] na tabela ContratosDeCartaoDeCredito")]
    public class _20190701113210_Criacao_Campo_Na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Unlike the existence-checked migrations, this adds the column unconditionally, so Up
            // fails if the column is already there. Because it is nullable, existing rows receive
            // null.
            Alter
               .Table(_nomeDaTabela)
               .AddColumn("ValidarValoresConciliacaoAutomatica")
               .AsBoolean()
               .Nullable();
        }

        public override void Down()
        {
            Delete.Column("ValidarValoresConciliacaoAutomatica").FromTable(_nomeDaTabela);
        }
    }
}
