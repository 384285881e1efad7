/*
 * Adds a nullable Agencia column of up to 20 characters to ExtratoConfiguracaoCategoriaConta, and
 * drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211206073401, "Criação de campo [Agencia] na Tabela  [ExtratoConfiguracaoCategoriaConta]")]
    public class _20211206073401_Criacao_de_Campo_Na_Tabela_ExtratoConfiguracaoCategoriaConta : Migration {
        /// <summary>
        /// Despite its name, this field holds the ExtratoConfiguracaoCategoriaConta table name, and
        /// both Up and Down read it.
        /// </summary>
        private readonly string _nomeDaTabelaBoletoComplemento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoriaConta");

        public override void Up() {
            Alter
                .Table(_nomeDaTabelaBoletoComplemento)
                .AddColumn("Agencia")
                .AsString(20)
                .Nullable();

        }

        public override void Down() {
            Delete.Column("Agencia").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
