/*
 * Maps a 240-column segment-Y line whose body holds the sacador fields: inscription type and
 * number, then name, address, bairro, CEP, city and UF. Its first 19 columns, including the preset
 * "Y" in Segmento, match the other Y record classes, so the segment letter alone does not tell
 * which class a line belongs to.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240SegmentoY1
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

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoInscricaoSacador;

    /// <summary>
    /// With right alignment and '0', an 11-digit value such as "12345678901" is written as
    /// "000012345678901".
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string InscricaoSacador;

    /// <summary>
    /// Text fields here are left-aligned and space-padded, so a 10-character name is followed by 30
    /// spaces.
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoSacador;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EnderecoDoSacador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string BairroSacador;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CepSacador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CidadeSacador;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string UfSacador;

    /// <summary>
    /// The 19 + 1 + 15 + 40 + 40 + 15 + 8 + 15 + 2 = 155 columns before this filler plus its 85
    /// give 240.
    /// </summary>
    [FieldFixedLength(85)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
