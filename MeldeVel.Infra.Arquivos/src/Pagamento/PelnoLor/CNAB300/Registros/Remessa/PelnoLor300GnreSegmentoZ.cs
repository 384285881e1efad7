/*
 * Maps the 300-character trailer line ('Z') of the remittance: a six-digit record count, 288
 * spaces of filler and a five-digit sequence.
 */
using FileHelpers;



namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Remessa;

[FixedLengthRecord]
public class PelnoLor300GnreSegmentoZ
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoRegistro = "Z";

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public int QuantidadeRegistro;

    [FieldFixedLength(288)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Sequencial;
}
