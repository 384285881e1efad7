/*
 * Adds a nullable string column CentrosDeCusto of up to 300 characters to BoletoComplemento, and
 * drops it on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211119154601, "Criação de campo [CentrosDeCusto] na Tabela  [BoletoComplemento]")]
    public class _20211119154601_Criacao_Campo_Na_Tabela_BoletoComplemento : Migration {
        private readonly string _nomeDaTabelaBoletoComplemento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento"); 

        public override void Up() {
            Alter
               .Table(_nomeDaTabelaBoletoComplemento)
               .AddColumn("CentrosDeCusto")
               .AsString(300)
               .Nullable();

        }

        public override void Down() {
            Delete.Column("CentrosDeCusto").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
