/*
 * Maps each record type of the comma-delimited Amex V3 statement (types 0, 1, 3, 4, 5 and 9) to a
 * FileHelpers record class, with one field per column in file order. Dates in "yyyyMMdd" form are
 * parsed into DateTime, amounts are converted by Convert2Decimal, and every other column is kept
 * as a raw string. LayoutAmexV3 describes the layout itself: its code, description and operator
 * code. It returns the Amex lookup tables from one TabelasDaAmex instance created in its
 * constructor. Its communication and credential settings are empty or false.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Amex.V3
{
    #region TIPO 0 - REGISTRO HEADER DO ARQUIVO

    /// <summary>
    /// FileHelpers assigns columns to fields in declaration order. Adding, removing or reordering
    /// any field, including the Reservado ones, shifts every later column. A line whose column
    /// count differs from the field count fails to parse.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex0HeaderDoArquivoV3
    {
        public string NumeroDaFilial;
        public string Reservado1;
        public string Reservado2;
        public string Reservado3;
        public string Reservado4;
        public string TipoRegistro;
        public string Reservado5;

        /// <summary>
        /// The "yyyyMMdd" pattern needs year, month and day as eight digits in that order.
        /// HoraArquivo, the next column, is kept as text and gets no format check.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        public string HoraArquivo;
        public string NumeroArquivo;
        public string NomeArquivo;
        public string VersaoDoArquivo;
    }

    #endregion

    #region TIPO 1 - REGISTRO HEADER DE LOTE

    /// <summary>
    /// Like every other record class here, this one puts TipoRegistro in the sixth column. That is
    /// the same position in all six types.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex1HeaderDoLoteV3
    {
        public string NumeroDaFilial;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        public string NumeroLote;
        public string Reservado1;
        public string Reservado2;
        public string TipoRegistro;
        public string Reservado3;

        /// <summary>
        /// Every decimal column in these classes goes through Convert2Decimal rather than
        /// FileHelpers' default decimal parsing. Any rule for decimal places or separators
        /// therefore lives in that converter.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPago;

        public string Banco;
        public string Agencia;
        public string Conta;
        public string NomeEstabelecimentoRecebePagamento;
        public string TipoMoeda;
        public string DebitoAnterior;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        public string Reservado4;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal EncargoAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        public string StatusPagamento;
    }

    #endregion

    #region TIPO 3 - REGISTRO RESUMO OPERAÇÃO (RO)

    /// <summary>
    /// This is the operation summary (RO) line. It repeats the branch, payment date and batch
    /// number of its batch header, which lets it be matched to the type 1 record.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex3ResumoOperacaoV3
    {
        public string NumeroDaFilial;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        public string NumeroLote;
        public string FilialPv;
        public string SequencialRo;
        public string TipoRegistro;
        public string Reservado1;

        /// <summary>
        /// DataProcessamento is parsed as a date. DataOriginalRo and DataAntecipacao further down
        /// stay raw strings, so an empty or malformed value in those two columns does not stop
        /// parsing.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        public string NumeroRo;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalRo;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoRo;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoRo;

        public string Reservado2;
        public string Reservado3;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoRo;

        /// <summary>
        /// QuantidadeCv is kept as text, so the number of sale receipts it reports is not checked
        /// against the type 4 lines here.
        /// </summary>
        public string QuantidadeCv;
        public string TipoMoeda;
        public string Reservado4;
        public string NumeroDaParcela;
        public string PedidoAntecipacao;
        public string DataOriginalRo;
        public string DataAntecipacao;
        /// <summary>
        /// This is the only int field in these records, and it has no explicit converter.
        /// FileHelpers' default integer conversion parses it, so a non-numeric value makes the line
        /// fail. The similar NrDiasAntecipacao in the adjustment record is a string and has no such
        /// check.
        /// </summary>
        public int DiasAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorEncargoAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOriginalRo;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDebito;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;

        public string ManutencaoParcelado;
        public string TotalParcelas;
        public string TipoMeioCaptura;
    }

    #endregion

    #region TIPO 4 - REGISTRO COMPROVANTE DE VENDA (CV)

    /// <summary>
    /// This is the sale receipt (CV) line. DataVenda is parsed as a date, while the card number,
    /// NSU and authorization code are kept exactly as they appear in the file.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex4ComprovanteVendaV3
    {
        public string NumeroDaFilial;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        public string NumeroLote;
        public string FilialPv;
        public string SequencialCv;
        public string TipoRegistro;
        public string Reservado1;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVenda;

        public string NumeroNsu;
        public string NrAutorizacao;
        public string NumeroCartao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorParcela1;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOutrasParcelas;

        public string Parcelas;
        public string NumeroParcela;
        public string CodigoRejeicao;
        public string MotivoRejeicao;
        public string IdTransacaoNsu;
        public string NumeroXid;
        public string NumeroBilhete;
        public string ManutencaoParcelado;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorUltimaParcela;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOriginal;

        /// <summary>
        /// DataOriginal is the last column of this record. Appending a column after it means adding
        /// a field at the end of the class.
        /// </summary>
        public string DataOriginal;
    }

    #endregion

    #region TIPO 5 - REGISTRO AJUSTE (AJ)

    /// <summary>
    /// This is the adjustment (AJ) line. It mixes parsed amounts with many string columns, such as
    /// NrParcelas and DataAjusteAntecipacao, that get no conversion.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex5AjusteV3
    {
        public string NumeroDaFilial;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        public string NumeroLote;
        public string FilialPv;
        public string SequencialRo;
        public string TipoRegistro;
        public string Reservado1;
        public string NumeroRvRo;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        public string Reservado2;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaServico;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        public string NumeroCartao;
        public string CodigoAjuste;
        public string DescricaoAjuste;
        public string CodigoMoeda;
        public string NumeroAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorCredito;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDebito;

        public string NumeroPvOriginal;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOriginal;

        public string DataOriginal;
        public string NumeroNsu;
        public string NumeroBilhete;
        public string IdTransacaoNsu;
        public string NumeroXid;
        public string NrParcelas;
        public string DataAjusteAntecipacao;
        public string NrDiasAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        /// <summary>
        /// This final column is the only date parsed in the adjustment record after DataPagamento.
        /// It must also follow "yyyyMMdd".
        /// </summary>
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataEnviojuste;
    }

    #endregion

    #region TIPO 9 - TRAILER DO ARQUIVO

    /// <summary>
    /// The first twelve fields match the file header field for field. QuantidadeRegistro is added
    /// as a thirteenth column.
    /// </summary>
    [DelimitedRecord(",")]
    public class Amex9TrailerDoArquivoV3
    {
        public string NumeroDaFilial;
        public string Reservado1;
        public string Reservado2;
        public string Reservado3;
        public string Reservado4;
        public string TipoRegistro;
        public string Reservado5;

        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        public string HoraArquivo;
        public string NumeroArquivo;
        public string NomeArquivo;
        public string VersaoDoArquivo;
        /// <summary>
        /// The record count is kept as a string, and nothing here compares it with the number of
        /// lines read.
        /// </summary>
        public string QuantidadeRegistro;
    }

    #endregion

    /// <summary>
    /// The layout object reports its identity through fixed values ("V3.0", operator "006"). It
    /// returns lookup lists by delegating each call unchanged to _tabelasDaAmex.
    /// </summary>
    public class LayoutAmexV3 : ILayoutDeConciliacaoDeCartao
    {
        /// <summary>
        /// This field is created once per layout instance, and every Obter method reads it. The
        /// lists they return come from this single TabelasDaAmex object.
        /// </summary>
        private readonly TabelasDaAmex _tabelasDaAmex;

        public LayoutAmexV3()
        {
            // The reconciliation type starts as Unificar. It can be changed later because its
            // property has a setter. TipoDeComunicacao has only a getter, so this constructor is
            // the only place it can be set.
            TipoDeConciliacao = TipoDeConciliacao.Unificar;
            TipoDeComunicacao = TipoDeComunicacaoGenerico.Nenhuma;
            _tabelasDaAmex = new TabelasDaAmex();
        }

        public string CodigoDoLayout => "V3.0";
        public string DescricaoDoLayout => "Extrato Eletrônico Amex V3.0";
        public string OperadoraCodigo => "006";
        public TipoDeConciliacao TipoDeConciliacao { get; set; }

        public List<BandeiraCartao> ObterBandeiras()
        {
            return _tabelasDaAmex.ObterBandeiras();
        }

        public List<ProdutoDoCartao> ObterProdutos()
        {
            return _tabelasDaAmex.ObterProdutos();
        }

        public List<StatusDoCreditoCartao> ObterStatusDeCredito()
        {
            return _tabelasDaAmex.ObterStatusDoCredito();
        }

        public List<MotivoAjusteCartao> ObterMotivosDeAjustes()
        {
            return _tabelasDaAmex.ObterMotivosDeAjuste();
        }

        public List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return _tabelasDaAmex.ObterRelacaoDeMotivoDeAjusteETipoDeAjuste();
        }

        public List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return _tabelasDaAmex.ObterTipoDeTransacao();
        }

        public List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return _tabelasDaAmex.ObterTipoDeAjuste();
        }

        public List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return _tabelasDaAmex.ObterTipoDeCaptura();
        }

        /// <summary>
        /// Unlike the other lookups, operators are returned as a string-to-string dictionary rather
        /// than a typed list.
        /// </summary>
        public Dictionary<string, string> ObterOperadoras()
        {
            return _tabelasDaAmex.ObterOperadoras();
        }

        #region Layout V2

        /// <summary>
        /// This layout has no web service address, so callers get an empty string rather than null.
        /// </summary>
        public string ObterWsBaseUri()
        {
            return string.Empty;
        }

        public TipoDeComunicacaoGenerico TipoDeComunicacao { get; }
        /// <summary>
        /// None of these getter-only flags is assigned anywhere in the class, so each stays false.
        /// Together with the empty labels, this disables every credential and web-service option
        /// for the layout.
        /// </summary>
        public bool HabilitaChaveAutenticacao1 { get; }
        public bool ChaveAutenticacao1EhSenha { get; }
        public string LabelChaveAutenticacao1 => "";
        public bool HabilitaChaveAutenticacao2 { get; }
        public bool ChaveAutenticacao2EhSenha { get; }
        public string LabelChaveAutenticacao2 => "";
        public bool HabilitaChaveAutenticacao3 { get; }
        public bool ChaveAutenticacao3EhSenha { get; }
        public string LabelChaveAutenticacao3 => "";
        public bool HabilitaWsUsuario { get; }
        public bool HabilitaWsSenha { get; }
        public bool HabilitaSolicitarAutorizacao { get; }
        public bool HabilitaWsBaseUrl { get; }
        /// <summary>
        /// An empty template means no file-name pattern is defined for this layout.
        /// </summary>
        public string TemplateNomeArquivo => "";

        #endregion
    }
}
