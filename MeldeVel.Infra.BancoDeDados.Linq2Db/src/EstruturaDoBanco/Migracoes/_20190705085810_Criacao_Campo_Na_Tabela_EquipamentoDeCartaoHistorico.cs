/*
 * Adds a nullable non-Unicode Observacao column of up to 5000 characters to the prefixed
 * EquipamentoDeCartaoHistorico table; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190705085810, "Criação de Campo [Observação] na tabela EquipamentoDeCartaoHistorico")]
    public class _20190705085810_Criacao_Campo_Na_Tabela_EquipamentoDeCartaoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("EquipamentoDeCartaoHistorico");

        public override void Up()
        {
            // AsAnsiString maps to a non-Unicode type, so text is stored in the database's code
            // page. Existing rows get null.
            Alter
               .Table(_nomeDaTabela)
               .AddColumn("Observacao")
               .AsAnsiString(5000)
               .Nullable();
        }

        public override void Down()
        {
            Delete.Column("Observacao").FromTable(_nomeDaTabela);
        }
    }
}
