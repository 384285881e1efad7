/*
 * Maps the segment Y record that carries the sacador's registration, name and address, which
 * FileHelpers reads or writes as one 240-character line in field-declaration order. Field
 * initializers fill the constant parts for records built in code: record type "3", segment "Y" and
 * optional-record code "01". All other fields start null.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using FileHelpers;

/// <summary>
/// Optional segment Y for the drawer's data. Its widths total 240: 17+2+1+15+40+40+15+8+15+2+85.
/// </summary>
[FixedLengthRecord]
public class BancoBradescoCob240SegmentoY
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
    public string AcaoRemessa;

    /// <summary>
    /// Written as "01" unless changed; the segment Y return record in the Retorno namespace
    /// defaults this field to "03" instead.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoRegistroOpcional = "01";

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeInscricaoSacador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroInscricaoSacador;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoSacador;

    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EnderecoDoSacador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string BairroSacador;

    /// <summary>
    /// Zero-padded on the left, so a CEP given as 7 digits gains one leading zero.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CepSacador;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CidadeSacador;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string UfSacador;

    [FieldFixedLength(85)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
