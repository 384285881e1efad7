/*
 * Maps one detail line ('G') of a CNAB300 GNRE return file, which is 350 characters, 50 wider than
 * the remittance G line. Up to ValorDebito it keeps the remittance layout. It splits the
 * six-character receita code into five digits plus a separate check character. It then adds bank
 * authentication, branch prefix, account, scheduling date and remittance number in columns
 * 301–350.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;



namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Retorno;

[FixedLengthRecord]
public class PelnoLor300GnreSegmentoGRetorno
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoRegistro = "G";

    /// <summary>
    /// Parsed as int here, while the remittance keeps it as text, so a non-numeric two-character
    /// value makes the line fail to read.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDaUf;

    [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string DigitoVerificadorDaUf;

    [FieldFixedLength(25)] [FieldAlign(AlignMode.Left, ' ')] public string IdentificadorDaGuia;

    /// <summary>
    /// These five digits plus DvCodigoDaReceita fill the same six columns as the remittance's
    /// CodigoDaReceita.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDaReceita;

    [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string DvCodigoDaReceita;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int IdentificadorCpfCnpj;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroCpfCnpj;

    [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string PeriodoReferencia;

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

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
    public DateTime DataVencimento;

    /// <summary>
    /// Kept as text, unlike the remittance's DateTime, so a blank or zero-filled payment date is
    /// read without any date parsing.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataPagamento;

    [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string TipoRecibo;

    [FieldFixedLength(35)] [FieldAlign(AlignMode.Left, ' ')] public string NomeContribuinte;

    [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string InscricaoEstadual;

    [FieldFixedLength(44)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDeBarras;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroAutorizacaoDebito;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDebito;

    [FieldFixedLength(11)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDebito;

    /// <summary>
    /// These blanks fill columns 288–300, so the return-only fields start at column 301.
    /// </summary>
    [FieldFixedLength(13)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

    [FieldFixedLength(17)] [FieldAlign(AlignMode.Left, ' ')] public string AutenticacaoSisbb;

    [FieldFixedLength(4)] [FieldAlign(AlignMode.Left, ' ')] public string PrefixoAgencia;

    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    /// <summary>
    /// Parsed with yyyyMMdd, so these columns (333–340) must hold a valid date or the line fails to
    /// read.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
    public DateTime DataAgendamento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string numeroDaRemessa;

    /// <summary>
    /// Only four digits, at columns 347–350, against five in the remittance.
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Sequencial;
}
