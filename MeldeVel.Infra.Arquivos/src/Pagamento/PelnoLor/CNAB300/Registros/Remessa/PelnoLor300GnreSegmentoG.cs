/*
 * Maps one detail line ('G') of the remittance, with one GNRE guide per line, for FileHelpers.
 * Each line holds the payer's identity, reference period, five amounts, due and payment dates,
 * barcode and debit data. The fields add up to exactly 300 characters in declaration order.
 * Amounts pass through TwoDecimalsConverter into 11 characters, and the DateTime fields use the
 * yyyyMMdd converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;



namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Remessa;

[FixedLengthRecord]
public class PelnoLor300GnreSegmentoG
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoRegistro = "G";

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDaUf;

    [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string DigitoVerificadorDaUf;

    [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificadorDaGuia;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDaReceita;

    /// <summary>
    /// A single character, so only values 0–9 fit.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int IdentificadorCpfCnpj;

    /// <summary>
    /// Left-padded with zeros to 14 characters, so an 11-digit CPF gains three leading zeros.
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroCpfCnpj;

    [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string PeriodoReferencia;

    /// <summary>
    /// TwoDecimalsConverter produces the text, and this attribute right-aligns it with zeros in 11
    /// characters. The same holds for the four amounts below and for ValorDebito.
    /// </summary>
    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorPrincipal;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorAtualizacaoMonetaria;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorJuros;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorMulta;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTotal;

    /// <summary>
    /// Written as a four-digit year, then a two-digit month, then a two-digit day.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
    public DateTime DataVencimento;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
    public DateTime DataPagamento;

    [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string TipoRecibo;

    [FieldFixedLength(35)] [FieldAlign(AlignMode.Left, ' ')] public string NomeContribuinte;

    [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string InscricaoEstadual;

    [FieldFixedLength(44)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDeBarras;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroAutorizacaoDebito;

    /// <summary>
    /// Unlike the DateTime fields, this is plain text zero-padded to 8 characters, so no date
    /// format is applied or checked.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDebito;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDebito;

    [FieldFixedLength(8)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Sequencial;
}
