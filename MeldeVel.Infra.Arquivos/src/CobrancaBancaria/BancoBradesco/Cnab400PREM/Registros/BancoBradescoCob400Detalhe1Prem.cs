/*
 * Maps one 400-character detail line of a remittance file to fields, using FileHelpers
 * fixed-length attributes. The field widths add up to exactly 400, and FileHelpers reads and
 * writes the fields in the order they are declared, so moving a field shifts every column after
 * it. Fields aligned right with '0' are padded on the left with zeros. Fields aligned left with '
 * ' are padded on the right with spaces. RemessaBancoBradescoCob400Prem fills one of these per
 * document, or fills the BancoBradescoCob444Detalhe1Prem type derived from it when an invoice key
 * is added.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros
{
  /// <summary>
  /// AllowVariableLength lets FileHelpers accept lines that are not exactly 400 characters long.
  /// </summary>
  [FixedLengthRecord(FixedMode.AllowVariableLength)]
  public class BancoBradescoCob400Detalhe1Prem
  {
    public BancoBradescoCob400Detalhe1Prem()
    {
    }

    /// <summary>
    /// Defaults to "1", so every detail, including the derived type, starts with record type 1
    /// without the remittance code setting it.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "1";

    [FieldFixedLength(19)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    /// <summary>
    /// Takes the 17 characters that ObterIdentificacaoDaEmpresaNoBanco builds from '0', then a
    /// 3-digit carteira, a 5-digit agency, a 7-digit account and a check digit.
    /// </summary>
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string IdentificacaoEmpresaCedente;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CmcCheque;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;

    [FieldFixedLength(26)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CmcCheque2;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoOcorrencia;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;

    /// <summary>
    /// Written as day, month and two-digit year, which takes the 6 characters reserved here.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataVencimento;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public Decimal ValorDoTitulo;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Especie;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Aceite;

    /// <summary>
    /// Plain text with no converter, so the code that fills it must supply the 6 characters itself.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataEmissao;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Instrucao1;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Instrucao2;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public Decimal ValorPorDiaAtraso;

    /// <summary>
    /// Holds text rather than a date; PreencherDesconto1 formats it as ddMMyy and leaves it unset
    /// when the document has no matching discount message.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLimiteDesconto;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public Decimal ValorDesconto;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;

    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public Decimal ValorAbatimento;

    /// <summary>
    /// An int padded to two digits, so the "2" that ObterTipoDeInscricao returns for a CNPJ is
    /// written as "02".
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoInscricaoSacado;

    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string InscricaoSacado;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeSacado;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Endereco;
    
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Bairro;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Cep;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Cidade;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Uf;

    [FieldFixedLength(38)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;

    /// <summary>
    /// Holds the running line number that the remittance counter assigns, right-aligned in 6
    /// zero-padded digits.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;

  }
}
