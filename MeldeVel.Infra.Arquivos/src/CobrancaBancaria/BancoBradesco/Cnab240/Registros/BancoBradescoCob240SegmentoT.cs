/*
 * Maps one 240-character segment T line of a CNAB 240 file for FileHelpers, which handles each
 * public field in declaration order at its declared width, so field order and widths are the
 * column layout. The widths sum to 240. Codes, dates and identifiers are kept as text exactly as
 * written, while the two money columns, ValorDoTitulo and ValorTarifas, are decimals converted by
 * TwoDecimalsConverter.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

[FixedLengthRecord]
public class BancoBradescoCob240SegmentoT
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
    /// Segmento has no FieldAlign, so it uses FileHelpers' default alignment. Its initializer
    /// supplies "T" for records built in code, and the character read from a line replaces it.
    /// </summary>
    [FieldFixedLength(1)]
    public string Segmento = "T";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string BoletoDda;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Ocorrencia;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaDigito;

    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaDigito;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DigitoDaAgenciaEConta;

    /// <summary>
    /// Left-aligned with space padding, unlike most numeric-looking fields here, so a short
    /// NossoNumero keeps its characters at the start of its 20 columns.
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NossoNumero;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Carteira;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataVencimento;

    /// <summary>
    /// The mapping between this 15-character column and the decimal is left to
    /// TwoDecimalsConverter, and the same converter handles ValorTarifas.
    /// </summary>
    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorDoTitulo;

    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoRecebimento;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaRecebimento;

    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoMoeda;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeInscricaoPagador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoPagador;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoPagador;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroContrato;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorTarifas;

    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Right, '0')]
    public string MotivosOcorrencia;

    /// <summary>
    /// Final filler that brings the line from 223 to 240 characters.
    /// </summary>
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos8;
}
