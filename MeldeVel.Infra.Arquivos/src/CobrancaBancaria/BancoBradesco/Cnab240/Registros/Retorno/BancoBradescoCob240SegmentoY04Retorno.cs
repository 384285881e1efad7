/*
 * Maps a segment Y return record whose optional-record code defaults to "03". It carries an email,
 * a DDD code, a mobile number, a Pix key with its type, and a Txid, as one 240-character line that
 * FileHelpers reads or writes in declaration order. The widths are 17 for the common prefix
 * fields, then 2+50+2+9+1+77+35+47, for 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros.Retorno;
using FileHelpers;

[FixedLengthRecord]
public class BancoBradescoCob240SegmentoY04Retorno
{
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Lote;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "3";

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroRegistro;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Segmento = "Y";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMovimento;

    /// <summary>
    /// When a line is read, its two characters replace this default, so the field reflects the
    /// file, not the initializer.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoRegistroOpcional = "03";

    [FieldFixedLength(50)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Email;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDdd;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroCelular;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoChave;

    [FieldFixedLength(77)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ChavePix;

    [FieldFixedLength(35)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Txid;

    [FieldFixedLength(47)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
