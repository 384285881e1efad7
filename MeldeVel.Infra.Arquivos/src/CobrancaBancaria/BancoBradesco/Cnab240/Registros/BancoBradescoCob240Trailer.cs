/*
 * Maps the 240-character file trailer line, record type "9", for FileHelpers; its widths
 * 3+4+1+9+6+6+6+205 total 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;

[FixedLengthRecord]
public class BancoBradescoCob240Trailer
{

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    /// <summary>
    /// Unlike the other records, this field pads with '9' instead of '0', so a value of "1" would
    /// be written as "9991".
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '9')]
    public string LoteDeServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '9')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeLote;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeRegistro;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;

    [FieldFixedLength(205)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;
}
