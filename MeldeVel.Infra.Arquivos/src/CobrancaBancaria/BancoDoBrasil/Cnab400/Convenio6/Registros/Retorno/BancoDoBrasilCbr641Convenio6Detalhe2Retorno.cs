/*
 * Defines the layout of a record-type-2 detail line: NossoNumero and its digit, then four blocks
 * of Favorecido fields with the same shape, then four document type and number pairs, a blank
 * filler and the six-character sequence. Each block takes 3+3+4+1+11+1+30+13+13 = 79 characters.
 * The 13 characters before the first block, plus 4 × 79, plus 60 for the document pairs reach 389,
 * and the last 11 complete the 400-character line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros.Retorno
{
  [FixedLengthRecord]
  public class BancoDoBrasilCbr641Convenio6Detalhe2Retorno
  {
    /// <summary>
    /// On read, the value comes from column 1. The "2" only presets instances created in code.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "2";

    /// <summary>
    /// NossoNumero here has eleven characters, with its digit in the next field; joined, the two
    /// give the same 12-character width as NossoNumero in the first detail layout.
    /// </summary>
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumeroDigito;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoFavorecido;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CamaraCompensacao;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaFavorecido;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaFavorecidoDigito;
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaFavorecido;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaFavorecidoDigito;
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeFavorecido;
    /// <summary>
    /// Both amounts in every block go through TwoDecimalsConverter, and the pair repeats with the
    /// same 13-character widths as ValorPartilha2 and ValorPartilhaEfetivado2, and so on for blocks
    /// 3 and 4.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilha;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilhaEfetivado;
    /// <summary>
    /// The second block starts at the 93rd character (13 + 79 + 1), and blocks three and four start
    /// at the 172nd and 251st.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoFavorecido2;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CamaraCompensacao2;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaFavorecido2;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaFavorecido2Digito;
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaFavorecido2;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaFavorecido2Digito;
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeFavorecido2;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilha2;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilhaEfetivado2;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoFavorecido3;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CamaraCompensacao3;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaFavorecido3;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaFavorecido3Digito;
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaFavorecido3;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaFavorecido3Digito;
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeFavorecido3;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilha3;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilhaEfetivado3;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoFavorecido4;
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CamaraCompensacao4;
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaFavorecido4;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaFavorecido4Digito;
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaFavorecido4;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaFavorecido4Digito;
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeFavorecido4;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilha4;
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorPartilhaEfetivado4;
    /// <summary>
    /// The document pairs begin at the 330th character, after all four blocks. Each pair is a
    /// one-character type and a 14-character number, both zero-padded on write, and the pairs run
    /// in the same 1-to-4 order as the blocks.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDocumentoFavorecido1;
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDocumentoFavorecido1;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDocumentoFavorecido2;
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDocumentoFavorecido2;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDocumentoFavorecido3;
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDocumentoFavorecido3;
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDocumentoFavorecido4;
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDocumentoFavorecido4;
    /// <summary>
    /// These five blank characters take positions 390 to 394, so SequencialArquivo fills the last
    /// six of the 400.
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }
}
