/*
 * Maps the trailer line (record type 9) of the CNAB400 return file. It carries counts
 * (Quantidade*) and amounts (Valor*) per category, all kept as strings, unlike the detail record,
 * which converts its amounts to decimal. Any numeric reading of these totals is left to the
 * caller. The widths add up to 400 and are laid out in declaration order, so resizing one field
 * moves all later ones.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros.Retorno;

[FixedLengthRecord]
public class BancoBradescoCob400TrailerRetornoBma
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    /// <summary>
    /// Positions 18–25 hold this count; TotalCobrancaSimples follows at positions 26–39.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TitulosCobrancaSimples;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalCobrancaSimples;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AvisoBancario1;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    /// <summary>
    /// From this field, pairs of a 5-character count and a 12-character amount run through position
    /// 188. The Liquidacao pair lists its amount before its count, so it does not follow the order
    /// of the other pairs.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeEntrada;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorTituloEntrada;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorRegistroLiquidacao;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeLiquidacao;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorRegistroOcorrencia;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeBaixas;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorRegistroBaixa;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloCancelado;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosCancelados;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloAlterado;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosAlterado;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloAbatimento;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosAbatimento;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string QuantidadeTituloProtesto;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, '0')]
    public string ValorTitulosProtesto;

    /// <summary>
    /// Filler of 174 characters at positions 189–362.
    /// </summary>
    [FieldFixedLength(174)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;

    /// <summary>
    /// Positions 363–377, followed by QuantidadeTituloRateio at 378–385; this pair sits after the
    /// filler, apart from the other count/amount pairs.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorTitulosRateio;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeTituloRateio;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos5;
    /// <summary>
    /// Positions 395–400, closing the 400-character line.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
}
