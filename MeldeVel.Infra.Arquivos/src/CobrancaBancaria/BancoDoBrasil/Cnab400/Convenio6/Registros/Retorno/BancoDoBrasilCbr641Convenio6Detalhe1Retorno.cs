/*
 * Defines the layout of a record-type-1 detail line as fixed-width fields read in declaration
 * order, 400 characters in all like the header, the trailer and the second detail layout. Most
 * fields stay as raw strings, the three dates among them, so any parsing or checking of those
 * values happens wherever callers use them. The amounts declared as decimal go through
 * TwoDecimalsConverter, while a few other amount-like columns remain digit strings. The Zeros and
 * Brancos fields fill gaps so that each later field keeps its offset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros.Retorno
{
  [FixedLengthRecord]
  public class BancoDoBrasilCbr641Convenio6Detalhe1Retorno
  {
    /// <summary>
    /// Column 1 tells this line apart from the header ("0"), the second detail line ("2") and the
    /// trailer ("9"). Picking a layout per line depends on that column.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "1";

    /// <summary>
    /// Zeros1 and Zeros2 together take 16 characters after the record type, so Agencia starts at
    /// the 18th character.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros1;
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros2;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgnciaDigito;
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaDigito;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroConvenio;
    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoCobranca;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoCobrancaAnterior;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DiasParaCalculo;
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string MotivoOcorrencia;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string PrefixoTitulo;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string VariacaoCarteira;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCaucao;
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros3;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TaxaDesconto;
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TaxaIof;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Branco3;
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Carteira;
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Ocorrencia;
    /// <summary>
    /// This field is kept as six raw characters with no date converter, so a blank or zero-filled
    /// value causes no parse error here; the same holds for DataVencimento and DataDoCredito, and
    /// callers must convert all three.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLiquidacao;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataVencimento;
    /// <summary>
    /// These thirteen characters are converted by TwoDecimalsConverter, and on write FieldAlign
    /// left-pads the converted text with zeros up to 13.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobradora;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaCobradoraDigito;
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Especie;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDoCredito;
    /// <summary>
    /// This amount is only 7 characters wide, not 13 like the amounts around it, so it holds fewer
    /// digits; the same converter applies.
    /// </summary>
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDaTarifa;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal OutrasDespesas;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal JurosDoDesconto;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal IofDoDesconto;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorRecebido;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorJurosMora;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal OutrosRecebimento;
    /// <summary>
    /// This field and ValorDoLancamento have the same 13-character width as the decimal amounts
    /// above but are declared as strings, so they come back as unconverted digits and any scaling
    /// is left to the caller.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AbatimentoNaoAproveitado;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorDoLancamento;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string IndicadorDebitoCredito;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string IndicadorValor;
    /// <summary>
    /// These twelve characters, one fewer than the other amount fields, are kept as text with no
    /// converter.
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ValorDoAjuste;
    /// <summary>
    /// From Brancos4 through Brancos6 the blank and zero fillers take 60 characters, ending at the
    /// 392nd character when the record type counts as the first.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos5;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros4;
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros5;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros6;
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros7;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros8;
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros9;
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos6;
    /// <summary>
    /// This field holds the 393rd and 394th characters, just before the six-character sequence that
    /// ends the 400-character line.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CanalDePagamento;
    /// <summary>
    /// The sequence number sits at columns 394 to 399 in every record type, just before the record
    /// type at 1.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }
}
