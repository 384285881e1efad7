using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR.Registros
{
    /// <summary>
    /// Remittance trailer: 393 + 6 + 1 = 400 columns, with the record type in the first column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerTelvelorAsset
    {
        /// <summary>
        /// Defaults to "9" so a new instance needs no assignment to be written as a trailer.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
