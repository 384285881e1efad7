/*
 * Maps the 240-character batch trailer line, record type "5", for FileHelpers, read and written in
 * field-declaration order. The 17-character prefix is followed by the batch record count. Next
 * come four pairs of a 6-character title count and a 17-character amount converted by
 * TwoDecimalsConverter, one pair each for simples, vinculada, caucionada and descontada. An
 * 8-character AvisoDeLancamento and 117 spaces end the line, giving 17+6+4×23+8+117 = 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

[FixedLengthRecord]
public class BancoBradescoCob240TrailerLote
{

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LoteDeServico;

    /// <summary>
    /// Pads with '9', but the one-character value "5" fills the width, so no padding applies while
    /// the default stands.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '9')]
    public string TipoDeRegistro = "5";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos;

    /// <summary>
    /// Six digits, zero-padded, so a count of 12 is written "000012".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeRegistroLote;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloCobrancaSimples;

    [FieldFixedLength(17)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTituloCobrancaSimples;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloCobrancaVinculada;

    [FieldFixedLength(17)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTituloCobrancaVinculada;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloCobrancaCaucionada;

    [FieldFixedLength(17)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTituloCobrancaCaucionada;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloCobrancaDescontada;

    [FieldFixedLength(17)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTituloCobrancaDescontada;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AvisoDeLancamento;

    [FieldFixedLength(117)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;
}
