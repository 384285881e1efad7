/*
 * Adds a nullable 32-bit integer StatusTitulo column to the
 * AdministracaoDeCreditoRetornoOcorrenciaMotivo table on every engine, and Down drops it. The
 * table name comes from PrefixoDaCobranca.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231129093101, "Criação campo [StatusTitulo] na tabela de [ArquivosAdministracaoDeCredito]")]
public class _20231129093101_Criacao_Coluna_StatusTitulo_Na_Tabela_AdministracaoDeCreditoRetornoOcorrenciaMotivo : Migration
{
    private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRetornoOcorrenciaMotivo");

    public override void Up()
    {
        Alter
            .Table(_nomeDaTabela)
            .AddColumn("StatusTitulo").AsInt32().Nullable();
    }

    public override void Down()
    {
        Delete.Column("StatusTitulo").FromTable(_nomeDaTabela);
    }
}
