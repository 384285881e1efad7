/*
 * Maps one 240-character segment S line of a fixed-width CNAB 240 file for FileHelpers.
 * FileHelpers reads and writes the public fields in declaration order at their declared widths, so
 * moving or resizing a field shifts every column after it. The widths add up to 240:
 * 3+4+1+5+1+1+2+1, then five 40-character messages, then 22.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;

[FixedLengthRecord]
public class BancoBradescoCob240SegmentoS3
{

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    /// <summary>
    /// Padded on the left with '0', so a value of "1" is written as "0001".
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LoteDeServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistroLote;

    [FieldFixedLength(1)]
    public string Segmento = "S";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMovimentoRemessa;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoImpressao;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem5;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem6;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem7;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem8;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem9;

    [FieldFixedLength(22)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
