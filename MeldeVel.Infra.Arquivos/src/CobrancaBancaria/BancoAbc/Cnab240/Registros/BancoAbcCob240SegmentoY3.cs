/*
 * Maps a 240-column segment-Y line whose body is a 50-column Email and an 11-column Celular, after
 * the same 19-column prefix as the other Y record classes.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240SegmentoY3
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

    [FieldFixedLength(50)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Email;

    /// <summary>
    /// Celular is left-aligned with spaces, so a shorter number is padded on the right rather than
    /// zero-filled.
    /// </summary>
    [FieldFixedLength(11)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Celular;

    /// <summary>
    /// The 19 + 50 + 11 = 80 columns before this filler leave 160 to reach 240.
    /// </summary>
    [FieldFixedLength(160)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
