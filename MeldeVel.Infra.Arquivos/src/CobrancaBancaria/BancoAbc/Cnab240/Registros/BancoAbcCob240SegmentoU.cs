/*
 * Maps one 240-column segment-U line to public fields, which FileHelpers reads and writes in
 * declaration order at the widths given. No field has its own start position, so each column
 * offset is the sum of the widths before it. Inserting, removing or resizing a field therefore
 * shifts every later field. Amounts pass through TwoDecimalsConverter and are then zero-padded on
 * the left, while each text field is padded with zeros or spaces as its attribute says.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

/// <summary>
/// ExactLength makes FileHelpers reject a line whose length differs from the summed widths:
/// 3+4+1+5+1+1+2 = 17, eight amounts of 15 = 120, and 8+8+4+8+15+30+3+20+7 = 103, giving 240.
/// </summary>
[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240SegmentoU
{
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LoteDeServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistroLote;

    /// <summary>
    /// Segmento sits at column 14, after 3+4+1+5 = 13 columns. The initializer presets "U" for
    /// records built in code.
    /// </summary>
    [FieldFixedLength(1)]
    public string Segmento = "U";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMovimentoRetorno;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValosAcrescimos;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDescontos;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorAbatimentos;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorIof;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorPago;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorLiquidoCredito;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal OutrasDespesas;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal OutrosCreditos;

    /// <summary>
    /// Dates are plain 8-character strings with no converter, so the caller supplies the digits
    /// already formatted; a shorter value gains leading zeros.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataOcorrencia;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataCredito;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string OcorrenciaSacado;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataOcorrenciaSacado;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorOcorrenciaSacado;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ComplementoOcorrencia;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoCorrespondente;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumeroBcoCorrespondente;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
}
