/*
 * Maps the 350-character trailer line ('Z') of the return file: a six-digit record count, 339
 * blanks and a four-digit sequence. The sequence is parsed as int, whereas the remittance trailer
 * keeps five digits as text.
 */
using FileHelpers;



namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Retorno;

[FixedLengthRecord]
public class PelnoLor300GnreSegmentoZRetorno
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoRegistro = "Z";

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public int QuantidadeRegistro;

    [FieldFixedLength(339)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Sequencial;
}
