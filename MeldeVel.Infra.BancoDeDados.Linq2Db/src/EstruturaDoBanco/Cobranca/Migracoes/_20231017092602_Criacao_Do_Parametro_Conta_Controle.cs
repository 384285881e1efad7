/*
 * Adds a nullable boolean UsarContaControleDocumentoOrigem column to the renegotiation parameter
 * table. Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20231017092602, "Criação da tabela de [RenegociacaoParametro]")]
    public class _20231017092602_Criacao_Do_Parametro_Conta_Controle : Migration
    {
        private readonly string _nomeDaTabela = nameof(RenegociacaoParametro).PrefixoDaCobranca();

        public override void Up()
        {
            // Alter.Table needs the table to exist already. Making the column nullable lets
            // existing parameter rows load with null instead of a value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("UsarContaControleDocumentoOrigem").AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("UsarContaControleDocumentoOrigem").FromTable(_nomeDaTabela);           
        }
    }
}
