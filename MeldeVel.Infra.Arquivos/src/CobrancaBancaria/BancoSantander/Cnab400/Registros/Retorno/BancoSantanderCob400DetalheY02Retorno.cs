using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Layout utilizado para representar um registro de retorno (SEGMENTO Y-02) do tipo DETALHE
    /// do arquivo retorno do Banco Santander Cobrança 400 bytes.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoSantanderCob400DetalheY02Retorno
    {
        /// <summary>Campo utilizado para identificar o tipo de registro.</summary>
        /// <remarks>Cabeçalho:0; Detalhe:2; Trailler:9;</remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>
        /// Sequencia is marked FieldHidden, so it takes no columns in the 400-character line. It is
        /// there for the caller to fill after reading and is never parsed from the file.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// FileHelpers maps columns in declaration order, so reordering these fields shifts every
        /// position. The widths are 1+77+35+277+3+6+1 = 400, which ExactLength requires; any other
        /// line length fails to parse.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Txid;

        /// <summary>
        /// This filler keeps the sequence fields and the record type at the end of the line, at
        /// columns 391-400. Changing its width moves those fields.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// SequenciaArquivo sits at columns 391-393, just before the six-digit record counter.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
