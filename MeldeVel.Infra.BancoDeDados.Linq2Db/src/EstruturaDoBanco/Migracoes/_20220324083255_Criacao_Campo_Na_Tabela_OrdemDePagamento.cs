/*
 * Adds an Int32 column, TipoDePagamentoId, to OrdemDePagamento, defaulting to the integer value of
 * PagamentoDeParcelasProprias, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220324083255L, "Criação de campo [TipoDePagamentoId] na Tabela OrdemDePagamento")]
public class _20220324083255_Criacao_Campo_Na_Tabela_OrdemDePagamento : Migration
{
    private readonly string _nomeDaTabela = "OrdemDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        // Nullable is not called, so the column is created as not-null. Its default is therefore
        // the value that existing orders receive.
        Create.Column("TipoDePagamentoId").OnTable(_nomeDaTabela)
                .AsInt32()
                .WithDefaultValue(TipoDaOrdemDePagamentoEnum.PagamentoDeParcelasProprias.To<int>());
    }

    public override void Down()
    {
        Delete.Column("TipoDePagamentoId").FromTable(_nomeDaTabela);
    }
}
