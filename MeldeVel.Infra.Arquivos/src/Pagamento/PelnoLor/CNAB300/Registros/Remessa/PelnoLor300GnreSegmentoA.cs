/*
 * Maps the header line ('A') of a CNAB300 GNRE remittance file for FileHelpers. FileHelpers lays
 * the fields out in declaration order, and together they fill exactly 300 characters, so moving or
 * resizing any field shifts every later column.
 */
using FileHelpers;
using System;



namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Remessa;

[FixedLengthRecord]
public class PelnoLor300GnreSegmentoA
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoRegistro = "A";

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeArquivo;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoArquivo;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico;

    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
    public DateTime DataRemessa;

    /// <summary>
    /// Written as six zero-padded digits at columns 20–25. For example, 42 becomes 000042.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public int SequencialRemessa;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroConvenio;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroMci;

    /// <summary>
    /// Left-aligned and padded with spaces, so a 4-letter name is followed by 26 spaces.
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    [FieldFixedLength(27)] [FieldAlign(AlignMode.Right, '0')] public string Zeros;

    [FieldFixedLength(173)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

    /// <summary>
    /// A second six-digit number at columns 271–276. Nothing here ties it to SequencialRemessa, so
    /// callers set each one.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public int SequencialDaRemessa;

    [FieldFixedLength(19)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;

    /// <summary>
    /// Columns 296–300, closing the 300-character line.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Sequencial;
}
