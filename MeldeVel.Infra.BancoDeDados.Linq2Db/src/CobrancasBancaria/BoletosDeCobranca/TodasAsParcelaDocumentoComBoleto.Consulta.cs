/*
 * Builds an IQueryable, run only when enumerated, that pairs the instalments of one SAP document
 * type with their collection slips. Slips are gathered along two paths, the slip's own document
 * fields and the instalment rows of grouped slips. They are merged, filtered to the logged company
 * and the given type, and left-joined to the instalment table that the document type selects.
 */
using System.Linq;
using LinqToDB;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public partial class TodasAsParcelaDocumentoComBoleto
    {
        /// <summary>
        /// The instalments of one SAP document type (its instalment table, e.g. INV6), each with the
        /// logged company's slip that is not cancelled, if any: a slip billed for the instalment
        /// alone, or a grouped slip that lists it among its instalments. The slip's status,
        /// situation, mode and contract come as their ids.
        /// </summary>
        private IQueryable<ParcelaDocumentoComBoleto> ObterQueryDocumentosComParcela(DataConnection db, int tipoDocumento)
        {
            var bancoDoAddon = _bancoDeDadosAddon.BancoDeDados;
            var empresaId = _empresaLocalLogada.Codigo;
            var cancelado = (int)StatusDeBoletoEnum.Cancelado;

            var boletosDaParcela = ObterTabela<BoletoDeCobranca>(db, bancoDoAddon)
                .Select(b => new { b.Codigo, b.DocumentoId, b.ParcelaId, b.TipoDeDocumento, b.EmpresaId });
            // For grouped slips the instalment row's EmpresaId wins unless it is 0; in that case
            // the slip's own company is used, so rows stored with 0 still match the logged
            // company.
            var boletosAgrupados = ObterTabela<BoletoDeCobranca>(db, bancoDoAddon)
                .InnerJoin(ObterTabela<BoletoDeCobrancaParcela>(db, bancoDoAddon), (b, p) => p.BoletoId == b.Codigo,
                    (b, p) => new { b.Codigo, p.DocumentoId, ParcelaId = p.Parcela, TipoDeDocumento = p.TipoDocumento, EmpresaId = p.EmpresaId != 0 ? p.EmpresaId : b.EmpresaId });

            // Union drops duplicate key rows, so a slip reached both ways appears once. The merged
            // rows carry only keys, so BoletoDeCobranca is joined again by Codigo to get status,
            // dates and the other columns, and the company, type and not-cancelled tests run after
            // that join.
            var boletos = boletosDaParcela.Union(boletosAgrupados)
                .InnerJoin(ObterTabela<BoletoDeCobranca>(db, bancoDoAddon), (i, b) => b.Codigo == i.Codigo, (i, b) => new { i, b })
                .Where(x => x.i.EmpresaId == empresaId && x.i.TipoDeDocumento == tipoDocumento && x.b.Status != cancelado);

            var tabelaDeParcelas = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tipoDocumento, TipoDeObjectoEnum.Parcelas);

            // The left join keeps instalments without a slip, with every slip field then null; an
            // instalment matched by two slips yields two rows. GerarBoleto shows Não for the char
            // '0' and Sim for anything else.
            return ObterTabela<ParcelaDoDocumentoDoSap>(db).TableName(tabelaDeParcelas)
                .LeftJoin(boletos, (p, x) => x.i.DocumentoId == p.DocEntry && x.i.ParcelaId == p.InstlmntID,
                    (p, x) => new ParcelaDocumentoComBoleto
                    {
                        DocumentoId = p.DocEntry,
                        TipoDocumento = tipoDocumento,
                        ParcelaId = p.InstlmntID,
                        Vencimento = p.DueDate,
                        ValorParcela = p.InsTotal,
                        GerarBoleto = p.GerarBoleto == '0' ? "Não" : "Sim",
                        FormaDePagamento = p.FormaDePagamento,
                        VencimentoBoleto = x == null ? null : (System.DateTime?)x.b.DataVencimento,
                        BoletoId = x == null ? null : x.b.Codigo.ToString(),
                        NossoNumero = x == null ? null : x.b.NossoNumero,
                        DataGeracaoBoleto = x == null ? null : (System.DateTime?)x.b.DataGeracaoBoleto,
                        StatusId = x == null ? null : x.b.Status.ToString(),
                        ModalidadeId = x == null ? null : x.b.ModalidadeId.ToString(),
                        SituacaoId = x == null ? null : x.b.Situacao.ToString(),
                        Observacao = x == null ? null : x.b.Observacoes,
                        NumeroControle = x == null ? null : x.b.NumeroDeControle,
                        ContratoId = x == null ? null : x.b.ContratoId.ToString(),
                        ParcelaAgrupada = x == null ? null : x.b.ParcelasAgrupadas ? "Sim" : "Não"
                    });
        }
    }
}
