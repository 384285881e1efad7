/*
 * Adds a nullable IdentificacaoJudicial column to BoletoComplemento, and drops it on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211207133810, "Criação de cmpos [IdentificacaoJudicial] na Tabela  [BoletoComplemento] para Pagamento")]
    public class _20211207133810_Criacao_de_Campos_na_Tabela_BoletoComplemento : Migration {
        private readonly string _nomeDaTabelaBoletoComplemento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");

        public override void Up() {
            Alter
               .Table(_nomeDaTabelaBoletoComplemento)
               .AddColumn("IdentificacaoJudicial")
               .AsAnsiString(80)
               .Nullable();

        }

        public override void Down() {
            Delete.Column("IdentificacaoJudicial").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
