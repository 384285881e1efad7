/*
 * Adds two columns to ConsolidadorDeCartao and drops both on rollback. ConciliarPeloServico is a
 * boolean whose false default is written in an engine-specific way. DiasParaConciliacaoAutomatica
 * is an int whose default is 5.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;

[Migration(20210823162132, "Criação do Campo [ConciliarPeloServico, DiasParaConciliacaoAutomatica] na tabela ConsolidadorDeCartao")]
public class _20210823162132_Criacao_Campo_Na_Tabela_ConsolidadorDeCartao
    : Migration
{
    private readonly string _nomeDaTabelaConsilidadorDeCartao = nameof(ConsolidadorDeCartao).PrefixoDeTabela();
    /// <summary>
    /// This is the default the database applies to DiasParaConciliacaoAutomatica when a row is
    /// inserted without a value.
    /// </summary>
    private readonly int ValorPadraoDiasParaConciliacaoAutomatica = 5;


    public override void Up()
    {
        var gerenciadorDeBanco = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
        // The connection-type service is resolved from DefaultKernelBaseForDb with this migration
        // passed in. HANA receives the unquoted keyword false through RawSql, and any other engine
        // gets 0.
        object valorDefautHana = gerenciadorDeBanco.EhHana ? RawSql.Insert("false") : 0;
        Create
            .Column("ConciliarPeloServico")
            .OnTable(_nomeDaTabelaConsilidadorDeCartao)
            .AsBoolean()
            .WithDefaultValue(valorDefautHana);

        Create
            .Column("DiasParaConciliacaoAutomatica")
            .OnTable(_nomeDaTabelaConsilidadorDeCartao)
            .AsInt32()
            .WithDefaultValue(ValorPadraoDiasParaConciliacaoAutomatica);
    }

    public override void Down()
    {
        Delete.Column("ConciliarPeloServico").FromTable(_nomeDaTabelaConsilidadorDeCartao);
        Delete.Column("DiasParaConciliacaoAutomatica").FromTable(_nomeDaTabelaConsilidadorDeCartao);
    }
}
