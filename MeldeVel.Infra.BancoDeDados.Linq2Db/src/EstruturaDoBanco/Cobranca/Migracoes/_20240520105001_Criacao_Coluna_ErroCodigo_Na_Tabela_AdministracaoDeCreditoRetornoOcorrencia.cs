/*
 * Adds a nullable Unicode string column ErroCodigo, up to 50 characters, to the prefixed
 * AdministracaoDeCreditoRetornoOcorrencia table on Up, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240520105001, "Criação campo [ErroCodigo] na tabela de [AdministracaoDeCreditoRetornoOcorrencia]")]
    public class _20240520105001_Criacao_Coluna_ErroCodigo_Na_Tabela_AdministracaoDeCreditoRetornoOcorrencia : Migration
    {
        private readonly string _nomeDaTabela = "AdministracaoDeCreditoRetornoOcorrencia".PrefixoDaCobranca();

        public override void Up()
        {
            // Nullable, so existing occurrence rows keep working with no error code set.
            Alter.Table(_nomeDaTabela)
                .AddColumn("ErroCodigo").AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ErroCodigo").FromTable(_nomeDaTabela);
        }
    }
}
