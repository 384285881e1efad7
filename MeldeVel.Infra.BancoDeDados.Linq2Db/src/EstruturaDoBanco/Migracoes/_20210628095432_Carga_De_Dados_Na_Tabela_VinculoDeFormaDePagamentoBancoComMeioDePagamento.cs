/*
 * Seeds three link rows that tie the boleto payment means to the three tax-boleto bank payment
 * forms, and removes those same rows on rollback. A private builder produces the rows as domain
 * objects. Up and Down both call it, so the set inserted and the set deleted match. Each enum
 * field goes through To<int> or To<short> before it reaches the table.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

[Migration(20210628095432, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
public class _20210628095432_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento
    : Migration
{
    /// <summary>
    /// The table name comes from the domain type's name through PrefixoDeTabela, so renaming that
    /// class changes the table this migration targets.
    /// </summary>
    private readonly string _nomeDaTabela = nameof(VinculoDeFormaDePagamentoBancoComMeioDePagamento).PrefixoDeTabela();

    /// <summary>
    /// Builds a new list of three rows on each call. Only FormaDePagamentoBanco differs between
    /// them (Estadual, Municipal, GRADE). Transfer type and boleto segment stay NaoDefinido in all
    /// three.
    /// </summary>
    private static List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> ObterBoletoTributosGade()
    {
        return new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
        {
            new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoTributosEstadual
            },
            new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoTributosMunicipal
            },
            new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.BoletoTributosGRADE
            }
        };
    }

    /// <summary>
    /// Queues one insert per row, and FluentMigrator runs the queued expressions in order after Up
    /// returns.
    /// </summary>
    public override void Up()
    {
        List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> itens = ObterBoletoTributosGade();

        foreach (VinculoDeFormaDePagamentoBancoComMeioDePagamento item in itens)
        {
            // TipoDeTransferencia is converted to short while the other three are converted to
            // int. The anonymous object's property names must match the column names.
            Insert.IntoTable(_nomeDaTabela).Row(new
            {
                MeioDePagamento = item.MeioDePagamento.To<int>(),
                TipoDeTransferencia = item.TipoDeTransferencia.To<short>(),
                SegmentoDoBoleto = item.SegmentoDoBoleto.To<int>(),
                FormaDePagamentoBanco = item.FormaDePagamentoBanco.To<int>()
            });
        }
    }

    public override void Down()
    {
        List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> itens = ObterBoletoTributosGade();

        foreach (VinculoDeFormaDePagamentoBancoComMeioDePagamento item in itens)
        {
            // The delete matches on all four columns, so a row is removed only while every value
            // still equals what Up inserted. These conversions must stay identical to Up's.
            Delete.FromTable(_nomeDaTabela).Row(new
            {
                MeioDePagamento = item.MeioDePagamento.To<int>(),
                TipoDeTransferencia = item.TipoDeTransferencia.To<short>(),
                SegmentoDoBoleto = item.SegmentoDoBoleto.To<int>(),
                FormaDePagamentoBanco = item.FormaDePagamentoBanco.To<int>()
            });
        }
    }
}
