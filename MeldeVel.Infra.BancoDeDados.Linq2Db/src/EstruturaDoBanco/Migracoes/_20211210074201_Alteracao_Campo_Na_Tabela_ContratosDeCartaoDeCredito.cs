/*
 * Widens NumeroDoContrato on ContratosDeCartaoDeCredito from 20 to 100 characters, keeping it
 * nullable, and narrows it back on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211210074201, "Alteracao de Campo [NumeroDoContrato] Na Tabela ContratosDeCartaoDeCredito")]
    public class _20211210074201_Alteracao_Campo_Na_Tabela_ContratosDeCartaoDeCredito : Migration {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up() {
            Alter
                .Column("NumeroDoContrato")
                .OnTable(_nomeDaTabela)
                .AsString(100)
                .Nullable();
        }

        public override void Down() {
            // Down restores the 20-character size. Depending on the database, contract numbers
            // longer than 20 characters stored after Up may make this alter fail or be cut short.
            Alter
                .Column("NumeroDoContrato")
                .OnTable(_nomeDaTabela)
                .AsString(20)
                .Nullable();
        }
    }
}
