/*
 * Maps a 240-column segment-Y line with TipoDePagamento and QuantidadePagamento, then a maximum
 * and a minimum each preceded by its flag, after the same 19-column prefix as the other Y record
 * classes.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

/// <summary>
/// Payment-limit variant of the Y segment. Each limit has a type flag followed by one 15-column
/// field, an amount or a percentage as the flag says (FEBRABAN's Y-53: 240 columns).
/// </summary>
[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240SegmentoY53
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

    [FieldFixedLength(1)]
    public string Segmento = "Y";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMovimentoRemessa;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoRegistroOpcional;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoDePagamento;

    /// <summary>
    /// QuantidadePagamento is declared decimal but has no converter, so FileHelpers' default
    /// decimal text is zero-padded into 2 columns; a count of 3 is written as "03".
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal QuantidadePagamento;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeValor;

    /// <summary>
    /// The converter is bound to the field, not to the flag, so the same text form is produced
    /// whether TipoDeValor marks an amount or a percentage.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorMaximo;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeValorMinimo;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorMinimo;

    /// <summary>
    /// The 19 + 2 + 2 + 1 + 15 + 1 + 15 = 55 columns before this filler plus its 185 give 240.
    /// </summary>
    [FieldFixedLength(185)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

}
