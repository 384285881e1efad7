/*
 * Maps a 240-column segment-Y line carrying two nota fiscal entries, each a number, an amount, a
 * date and a 44-column key, after the common 19-column Y prefix. Both entries have identical
 * widths (15 + 15 + 8 + 44 = 82), so the second starts at column 102. Changing one block's widths
 * means the filler must change too, or the line stops being 240 columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240SegmentoY52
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

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NotaFiscal1;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorNotaFiscal1;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataNotaFiscal1;

    /// <summary>
    /// The key is a string right-aligned with zeros, so a key shorter than 44 characters gains
    /// leading zeros rather than trailing spaces.
    /// </summary>
    [FieldFixedLength(44)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ChaveNotaFiscal1;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NotaFiscal2;

    [FieldFixedLength(15)]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    [FieldAlign(AlignMode.Right, '0')]
    public decimal ValorNotaFiscal2;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataNotaFiscal2;

    [FieldFixedLength(44)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ChaveNotaFiscal2;

    /// <summary>
    /// The 19 + 82 + 82 = 183 columns before this filler leave 57 to reach 240.
    /// </summary>
    [FieldFixedLength(57)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
