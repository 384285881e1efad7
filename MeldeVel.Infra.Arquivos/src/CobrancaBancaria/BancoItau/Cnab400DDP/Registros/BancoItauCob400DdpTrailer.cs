using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros
{
    /// <summary>
    /// Trailer record: the type in column 1, then everything before the sequence number left blank.
    /// </summary>
    [FixedLengthRecord]
    public class BancoItauCob400DdpTrailer
    {
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";

        [FieldFixedLength(393)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
    }
}
