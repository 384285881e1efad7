/*
 * Maps the 240-column record-type "5" line holding QuantidadeRegistroLote and four
 * count-and-amount pairs: CobrancaSimples, CobrancaVinculada, CobrancaCaucionada and
 * CobrancaDescontada. Each pair is a 6-column count string and a 17-column amount through
 * TwoDecimalsConverter, 23 columns in all. Two space fillers follow the pairs.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240TrailerLote
{
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LoteDeServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '9')]
    public string TipoDeRegistro = "5";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    /// <summary>
    /// Counts are strings right-aligned with zeros, so 12 registros is written as "000012".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeRegistroLote;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloCobrancaSimples;

    /// <summary>
    /// The amounts here are 17 columns wide, two more than the 15-column amounts in the segment
    /// records.
    /// </summary>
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
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;

    /// <summary>
    /// The 23 + 4 × 23 = 115 columns before Brancos3, plus 8 and 117 spaces, bring the line to 240.
    /// </summary>
    [FieldFixedLength(117)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;
}
