using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros
{
    /// <summary>
    /// Remittance trailer, record type "9", which is the last line of the file. Its sequence number
    /// closes the running count, so it equals the total number of lines when the count starts at 1.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400Trailer
    {
        // Tipo de Registro 
        // 400-400 Numérico Zero 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        // 001-393 Alfanumérico - Brancos – 393
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        // 394-399 Numérico – Zeros - 6
        // Número sequencial do registro no arquivo.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
