/*
 * Builds the LINQ to DB queries that list printable billing documents, either one row per document
 * or one row per instalment. Each row carries partner, payment, model and address data, plus
 * counts of the bank slips already issued. ObterQueryBoletosPorParcela collects the local
 * company's live slips per instalment. ObterQueryDocumentos sums those counts per document, while
 * ObterQueryDocumentosComParcela matches them instalment by instalment. Both loop over the
 * distinct document types, build each type's query with ObterQueryDocumentosDoTipo, concatenate
 * the results and then apply the caller's filter. Preencher is a marker that LINQ to DB replaces
 * with PreencherExpressao, so rows are shaped inside the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FormaDePagamento = MeldeVel.Dominio.FormasDePagamento.FormaDePagamento;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        /// <summary>
        /// One row per document of the given types (not cancelled), with the slips it has in the
        /// add-on counted over all its instalments. Filters run on the finished rows.
        /// </summary>
        private IQueryable<DocumentoImpressao> ObterQueryDocumentos(IEmpresaLocal empresaLocal, DataConnection db, List<int> tiposDeDocumento, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros)
        {
            // The group key leaves out Parcela, so the per-instalment rows fold into one row per
            // document and type. DataGeracao becomes the earliest generation date of any slip, and
            // DataDeEnvio the latest send.
            var boletos = ObterQueryBoletosPorParcela(empresaLocal, db)
                .GroupBy(b => new { b.DocumentoId, b.TipoDocumento })
                .Select(g => new BoletosDaParcela
                {
                    DocumentoId = g.Key.DocumentoId,
                    TipoDocumento = g.Key.TipoDocumento,
                    Quantidade = g.Sum(b => b.Quantidade),
                    Impressos = g.Sum(b => b.Impressos),
                    Enviados = g.Sum(b => b.Enviados),
                    EmailsEnviados = g.Sum(b => b.EmailsEnviados),
                    DataGeracao = g.Min(b => b.DataGeracao),
                    DataDeEnvio = g.Max(b => b.DataDeEnvio),
                });

            // With an empty type list no query is built, and null comes back when no filter is
            // given.
            IQueryable<DocumentoImpressao> query = null;
            // Distinct keeps a type passed twice from being concatenated twice, since Concat keeps
            // duplicate rows.
            foreach (var tipo in tiposDeDocumento.Distinct())
            {
                // Each per-type query captures its own copy of the type, so every part of the
                // concatenation filters on its own table and type.
                var tipoDoDocumento = tipo;
                // Manual journal entries are no marketing documents: their own query reads them.
                var documentos = tipoDoDocumento == (int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual ? ObterQueryDocumentosPorLcm(empresaLocal, db, null) :
                    from documento in ObterQueryDocumentosDoTipo(db, tipoDoDocumento)
                    from boleto in boletos.Where(b => b.DocumentoId == documento.DocumentoId && b.TipoDocumento == tipoDoDocumento).DefaultIfEmpty()
                    select Preencher(documento, boleto, -1, documento.TotalDocumento, documento.TotalDocumento - documento.PagoAteData, documento.FormaDePagamento, documento.Documento.DataDeVencimento, null);
                // For ordinary types, the outer join to the slips keeps documents that have none,
                // and Preencher turns the null side into zero counts. The row gets parcela -1, the
                // document total, the total minus paid as balance, the document's due date and no
                // billing information.
                query = query == null ? documentos : query.Concat(documentos);
            }

            // The filter runs on the finished DocumentoImpressao rows, so it can use values
            // computed in PreencherExpressao, such as GerarBoleto or SaldoDaParcela.
            return expressaoDeFiltros == null ? query : query.Where(expressaoDeFiltros);
        }

        /// <summary>
        /// One row per instalment of the documents of the given types (not cancelled), with its
        /// slips in the add-on. For a renegotiation only the open instalments count.
        /// </summary>
        private IQueryable<DocumentoImpressao> ObterQueryDocumentosComParcela(IEmpresaLocal empresaLocal, DataConnection db, List<int> tiposDeDocumento, Expression<Func<DocumentoImpressao, bool>> expressaoDeFiltros, bool origemRenegociacao)
        {
            // Left ungrouped here, so each slip row already belongs to one document, type and
            // instalment and can be matched per instalment.
            var boletos = ObterQueryBoletosPorParcela(empresaLocal, db);
            // Used only when origemRenegociacao is true.
            var emAberto = TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Aberto);

            IQueryable<DocumentoImpressao> query = null;
            foreach (var tipo in tiposDeDocumento.Distinct())
            {
                var tipoDoDocumento = tipo;
                // The instalment table is resolved per type. Without renegotiation the condition
                // is true for every instalment; with it, only instalments whose status equals the
                // open status are kept.
                var parcelas = ObterTabela<ParcelaDoDocumentoDoSap>(db).TableName(tipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.Parcelas))
                    .Where(p => !origemRenegociacao || p.Status == emAberto);
                // The instalment join is an inner join, so a document with no instalment rows
                // yields no row here. The slip match also requires the same instalment id. The
                // instalment's payment form is used when it has one, otherwise the document's. The
                // balance is InsTotal minus PaidToDate, e.g. 300 - 100 = 200.
                var documentos =
                    from documento in ObterQueryDocumentosDoTipo(db, tipoDoDocumento)
                    join parcela in parcelas on documento.DocumentoId equals parcela.DocEntry
                    from boleto in boletos.Where(b => b.DocumentoId == documento.DocumentoId && b.TipoDocumento == tipoDoDocumento && b.Parcela == parcela.InstlmntID).DefaultIfEmpty()
                    select Preencher(documento, boleto, parcela.InstlmntID, parcela.InsTotal, parcela.InsTotal - parcela.PaidToDate, parcela.FormaDePagamento ?? documento.FormaDePagamento, parcela.DueDate, parcela.InformacaoCobranca);
                // Same concatenation across types as in ObterQueryDocumentos.
                query = query == null ? documentos : query.Concat(documentos);
            }

            // As in ObterQueryDocumentos, the filter applies to the shaped rows.
            return expressaoDeFiltros == null ? query : query.Where(expressaoDeFiltros);
        }

        /// <summary>
        /// The slips of the logged company that are not cancelled (or awaiting cancellation), per
        /// instalment: those that name their instalment and those that cover several through
        /// BoletoDeCobrancaParcela.
        /// </summary>
        private IQueryable<BoletosDaParcela> ObterQueryBoletosPorParcela(IEmpresaLocal empresaLocal, DataConnection db)
        {
            // Both statuses count as cancelled, so neither kind of slip enters any count.
            var statusCancelado = new List<int> { (int)StatusDeBoletoEnum.Cancelado, (int)StatusDeBoletoEnum.AguardandoCancelamento };
            // Slips and companies come from the add-on database. The inner join keeps only slips
            // whose company row has the logged company's BancoDeDados, then projects back to the
            // slip.
            var boletosDaEmpresa = ObterTabela<BoletoDeCobranca>(db, _bancoDeDadosAddon.BancoDeDados)
                .Where(b => !statusCancelado.Contains(b.Status))
                .InnerJoin(ObterTabela<EmpresaLocal>(db, _bancoDeDadosAddon.BancoDeDados).Where(e => e.BancoDeDados == empresaLocal.BancoDeDados),
                    (boleto, empresa) => boleto.EmpresaId == empresa.Codigo,
                    (boleto, empresa) => boleto);

            // Direct links: each slip with the document, type and instalment stored on the slip
            // itself.
            var diretos = boletosDaEmpresa.Select(b => new { b.DocumentoId, TipoDocumento = b.TipoDeDocumento, Parcela = b.ParcelaId, BoletoId = b.Codigo });
            // Links through BoletoDeCobrancaParcela for slips covering several instalments.
            // Joining to boletosDaEmpresa limits them to this company's non-cancelled slips too.
            var agrupados = ObterTabela<BoletoDeCobrancaParcela>(db, _bancoDeDadosAddon.BancoDeDados)
                .InnerJoin(boletosDaEmpresa, (p, b) => p.BoletoId == b.Codigo,
                    (p, b) => new { p.DocumentoId, p.TipoDocumento, p.Parcela, BoletoId = b.Codigo });

            // Union removes a link that appears both directly and in the link table, so that slip
            // counts once for that instalment. The join back to the slips brings in their
            // counters, then grouping gives one row per document, type and instalment. A slip
            // covering three instalments counts once in each of the three groups. Summed per
            // document in ObterQueryDocumentos, it therefore adds three.
            return from vinculo in diretos.Union(agrupados)
                   join boleto in boletosDaEmpresa on vinculo.BoletoId equals boleto.Codigo
                   group boleto by new { vinculo.DocumentoId, vinculo.TipoDocumento, vinculo.Parcela } into g
                   select new BoletosDaParcela
                   {
                       // Quantidade counts slips; the three counters sum each slip's print, send
                       // and e-mail numbers; dates take the first generation and the last send.
                       DocumentoId = g.Key.DocumentoId,
                       TipoDocumento = g.Key.TipoDocumento,
                       Parcela = g.Key.Parcela,
                       Quantidade = g.Count(),
                       Impressos = g.Sum(b => b.NrImpressao),
                       Enviados = g.Sum(b => b.NrBoletoEnviado),
                       EmailsEnviados = g.Sum(b => b.NrEmailEnviado),
                       DataGeracao = g.Min(b => b.DataGeracaoBoleto),
                       DataDeEnvio = g.Max(b => b.DataDeEnvio),
                   };
        }

        /// <summary>
        /// The documents of one type with what a printable document shows of them: the partner, its
        /// tax ids, the payment form and its means, the model and the billing address; cancelled
        /// documents and cancellation documents are left out.
        /// </summary>
        private IQueryable<DocumentoDoTipo> ObterQueryDocumentosDoTipo(DataConnection db, int tipoDoDocumento)
        {
            // A partner may have several tax-data rows. Max picks one CNPJ and one CPF per
            // partner, or null when none exists.
            var dadosFiscais = ObterQueryDadosFicaisParceiro(db);
            // The address table depends on the type. The joins to address, payment form and model
            // are left joins, so documents without them keep their row with those fields null.
            var enderecos = ObterTabela<DocumentoDoSapEnderecoDestinatario>(db).TableName(tipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.Endereco));
            var formas = ObterTabela<FormaDePagamento>(db);
            var modelos = ObterTabela<ModeloDoDocumentoSap>(db);

            // The partner join is inner, so a document whose partner code matches no partner is
            // left out. Cancelado values "Y" and "C" both exclude the document.
            return from documento in ObterTabela<DocumentoDoSap>(db).TableName(tipoDoDocumento.ObterTabelaParaObjeto())
                   join parceiro in ObterTabela<Parceiro>(db) on documento.ParceiroCodigo equals parceiro.Codigo
                   from forma in formas.Where(f => f.Codigo == documento.FormaDePagamento).DefaultIfEmpty()
                   from modelo in modelos.Where(m => m.ModeloId == documento.ModeloId).DefaultIfEmpty()
                   from endereco in enderecos.Where(e => e.DocumentoId == documento.DocumentoId).DefaultIfEmpty()
                   where documento.Cancelado != "Y" && documento.Cancelado != "C"
                   select new DocumentoDoTipo
                   {
                       // The whole header row is kept so PreencherExpressao can read any column.
                       // The copied totals and payment form serve the outer query's balance and
                       // fallback.
                       Documento = documento,
                       DocumentoId = documento.DocumentoId,
                       TotalDocumento = documento.ValorTotal,
                       PagoAteData = documento.PagoAteData,
                       FormaDePagamento = documento.FormaDePagamento,
                       ParceiroFantasia = parceiro.NomeFantasia,
                       GrupoDoParceiro = parceiro.Grupo,
                       EstadoUf = parceiro.EstadoUf,
                       ParceiroCnpj = dadosFiscais.Where(c => c.CodigoDoParceiro == parceiro.Codigo).Max(c => c.Cnpj),
                       ParceiroCpf = dadosFiscais.Where(c => c.CodigoDoParceiro == parceiro.Codigo).Max(c => c.Cpf),
                       CodigoDoMeioDePagamento = forma.CodigoDoMeioDeDePagamento,
                       ModeloCodigo = modelo.Codigo,
                       CodMunicipioEnderecoCobranca = endereco.CodMunicipioEnderecoCobranca,
                       CodEstadoEnderecoCobranca = endereco.CodEstadoEnderecoCobranca,
                   };
        }

        /// <summary>
        /// The printable document from the document's row and its slip counts (none: 0). A
        /// document (parcelaId -1) is to get one slip per instalment, an instalment one slip.
        /// Only inside a query.
        /// </summary>
        [LinqToDB.ExpressionMethod(nameof(PreencherExpressao))]
        private static DocumentoImpressao Preencher(DocumentoDoTipo d, BoletosDaParcela b, int parcelaId, decimal totalDaParcela, decimal saldoDaParcela, string formaDaParcela, DateTime vencimento, string informacaoCobranca)
            => throw new InvalidOperationException();

        /// <summary>
        /// When b is null (no slips), counts are 0, DataGeracaoBoleto is DateTime.MinValue and
        /// DataDeEnvio is null. A document row (parcelaId -1) expects NrParcelas slips, or 1 when
        /// NrParcelas is 0. Example: NrParcelas 3 with 2 slips gives GerarBoleto true (2 &lt; 3)
        /// and QuantidadeGerarBoleto 3, since the full expected count is kept. An instalment row
        /// expects one slip: with none, GerarBoleto is true and QuantidadeGerarBoleto 1; otherwise
        /// 0. Numeric flags become true when above 0, and BloqueioDePagamento when "Y".
        /// </summary>
        private static Expression<Func<DocumentoDoTipo, BoletosDaParcela, int, decimal, decimal, string, DateTime, string, DocumentoImpressao>> PreencherExpressao()
            => (d, b, parcelaId, totalDaParcela, saldoDaParcela, formaDaParcela, vencimento, informacaoCobranca) => new DocumentoImpressao
            {
                DocumentoId = d.Documento.DocumentoId,
                DocumentoTipo = d.Documento.DocumentoTipo,
                SequenciaId = d.Documento.SequenciaId,
                ParcelaId = parcelaId,
                Numero = d.Documento.NumeroDocumento,
                NumeroSerial = d.Documento.NumeroSerial,
                NumeroRefCliente = d.Documento.NumeroRefCliente,
                Serie = d.Documento.Serie,
                DataDoDocumento = d.Documento.DataDoDocumento,
                DataLancamento = d.Documento.DataDoLancamento,
                DataVencimento = vencimento,
                ParceiroCodigo = d.Documento.ParceiroCodigo,
                ParceiroNome = d.Documento.ParceiroNome,
                ParceiroFantasia = d.ParceiroFantasia,
                ParceiroEstado = d.EstadoUf,
                EstadoUf = d.EstadoUf,
                GrupoDoParceiro = d.GrupoDoParceiro,
                ParceiroCnpj = d.ParceiroCnpj,
                ParceiroCpf = d.ParceiroCpf,
                ModeloId = d.Documento.ModeloId,
                ModeloCodigo = d.ModeloCodigo,
                Parcelas = d.Documento.NrParcelas,
                TotalDaParcela = totalDaParcela,
                TotalDocumento = d.Documento.ValorTotal,
                SaldoDaParcela = saldoDaParcela,
                SaldoDocumento = d.Documento.ValorTotal - d.Documento.PagoAteData,
                ValorTotalFc = d.Documento.ValorTotalFc,
                TaxaMoeda = d.Documento.TaxaMoeda,
                MoedaCodigo = d.Documento.MoedaCodigo,
                FormaDePagamento = d.Documento.FormaDePagamento,
                FormaDePagamentoDaParcela = formaDaParcela,
                CodigoDoMeioDePagamento = d.CodigoDoMeioDePagamento,
                CondicaoDePagamentoCodigo = d.Documento.CondicaoDePagamentoCodigo,
                Projeto = d.Documento.Projeto,
                Status = d.Documento.Status,
                FilialCodigo = d.Documento.FilialId,
                Observacao = d.Documento.Observacao,
                ObservacaoAbertura = d.Documento.ObservacaoAbertura,
                ObservacaoEncerramento = d.Documento.ObservacaoEncerramento,
                StatusBoleto = d.Documento.StatusBoleto,
                StatusDanfe = d.Documento.StatusDanfe,
                StatusXml = d.Documento.StatusXml,
                BoletoSalvo = d.Documento.BoletoSalvo > 0,
                NrTentativaGerarBoleto = d.Documento.NrTentativaGerarBoleto,
                GeracaoAutomaticaBoleto = d.Documento.GeracaoAutomaticaBoleto > 0,
                BoletoGeradoPeloServico = d.Documento.BoletoGeradoPeloServico > 0,
                NrImpressaoNfeNfse = d.Documento.NrImpressaoNfeNfse,
                PdfModelo2122Gerado = d.Documento.PdfModelo2122Gerado,
                TipoDeTransporte = d.Documento.TipoDeTransporte,
                NumeroDaRota = d.Documento.NumeroDaRota,
                TipoDeItemServicoId = d.Documento.TipoDeItemServicoId,
                CodigoVendedor = d.Documento.CodigoVendendor,
                ImpostoRetidoNoPagamento = d.Documento.ImpostoRetido,
                BloqueioDePagamento = d.Documento.BloqueioDePagamento == "Y",
                CodMunicipioEnderecoCobranca = d.CodMunicipioEnderecoCobranca,
                CodEstadoEnderecoCobranca = d.CodEstadoEnderecoCobranca,
                InformacaoCobranca = informacaoCobranca,
                QuantidadeDeBoleto = b == null ? 0 : b.Quantidade,
                QuantidadeDeBoletoImpresso = b == null ? 0 : b.Impressos,
                QuantidadeBoletoEnviado = b == null ? 0 : b.Enviados,
                QuantidadeEmailEnviado = b == null ? 0 : b.EmailsEnviados,
                DataGeracaoBoleto = b == null ? DateTime.MinValue : b.DataGeracao,
                DataDeEnvio = b == null ? null : b.DataDeEnvio,
                GerarBoleto = (b == null ? 0 : b.Quantidade) < (parcelaId < 0 ? (d.Documento.NrParcelas > 0 ? d.Documento.NrParcelas : 1) : 1),
                QuantidadeGerarBoleto = parcelaId < 0 ? (d.Documento.NrParcelas > 0 ? d.Documento.NrParcelas : 1) : (b == null || b.Quantidade < 1 ? 1 : 0),
            };

        /// <summary>The slips of one instalment (or, summed, of one document).</summary>
        private class BoletosDaParcela
        {
            public int DocumentoId { get; set; }
            public int TipoDocumento { get; set; }
            /// <summary>
            /// Left at 0 in the per-document rows built in ObterQueryDocumentos, where the grouping
            /// drops the instalment.
            /// </summary>
            public int Parcela { get; set; }
            public int Quantidade { get; set; }
            public int Impressos { get; set; }
            public int Enviados { get; set; }
            public int EmailsEnviados { get; set; }
            /// <summary>
            /// Earliest generation among the grouped slips.
            /// </summary>
            public DateTime DataGeracao { get; set; }
            /// <summary>
            /// Latest send; null when none of the grouped slips has a send date.
            /// </summary>
            public DateTime? DataDeEnvio { get; set; }
        }

        /// <summary>A document of one type with the rows it is joined to.</summary>
        private class DocumentoDoTipo
        {
            /// <summary>
            /// The full header row, used by PreencherExpressao for most fields. The fields below it
            /// come from joins and are null when a left join found no row.
            /// </summary>
            public DocumentoDoSap Documento { get; set; }
            public int DocumentoId { get; set; }
            public decimal TotalDocumento { get; set; }
            public decimal PagoAteData { get; set; }
            public string FormaDePagamento { get; set; }
            public string ParceiroFantasia { get; set; }
            public string GrupoDoParceiro { get; set; }
            public string EstadoUf { get; set; }
            public string ParceiroCnpj { get; set; }
            public string ParceiroCpf { get; set; }
            public string CodigoDoMeioDePagamento { get; set; }
            public string ModeloCodigo { get; set; }
            public string CodMunicipioEnderecoCobranca { get; set; }
            public string CodEstadoEnderecoCobranca { get; set; }
        }
    }
}
