/*
 * Maps one 240-character segment U line of a CNAB 240 file for FileHelpers, read and written field
 * by field in declaration order at fixed widths. Nine decimal amounts each take 15 characters
 * through TwoDecimalsConverter: eight in a row from ValorJurosMulta to OutrosCreditos, plus
 * ValorOcorrenciaPagador. The rest are text, with numeric-looking fields padded on the left with
 * '0' and free text padded on the right with spaces. The widths are 17 before the amounts, 120 for
 * the eight amounts, then 8+8+4+8+15+30+3+20+7, for 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

[FixedLengthRecord]
public class BancoBradescoCob240SegmentoU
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
    /// Segment letter set by the initializer for records built in code; when a line is read, its
    /// character replaces it.
    /// </summary>
    [FieldFixedLength(1)]
    public string Segmento = "U";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Ocorrencia;

    /// <summary>
    /// First of eight consecutive 15-character amounts in columns 18 to 137, so changing any of
    /// their widths moves DataOcorrencia and everything after it.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorJurosMulta;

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
    public decimal OutroasDespesas;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal OutrosCreditos;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataOcorrencia;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataCredito;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string OcorrenciPagador;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataOcorrenciaPagador;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorOcorrenciaPagador;

    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ComplementoOcorrenciaPagador;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoCorrespondente;

    /// <summary>
    /// Padded on the left with '0', so a 10-digit value fills the 20 columns with ten leading
    /// zeros.
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumeroBancoCorrespondente;

    /// <summary>
    /// Seven spaces close the line at column 240.
    /// </summary>
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
}
