using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros.Retorno
{
    /// <summary>
    /// Trailer of the return file, with TipoDeRegistro "9". Everything between the type and the
    /// sequence number is alternating filler: zero runs are aligned Right with '0', and space runs
    /// are aligned Left with ' '. The widths, 1 + 6 + 10 + 30 + 10 + 30 + 10 + 30 + 10 + 30 + 50 +
    /// 30 + 147 + 6, total 400. Resizing any run shifts SequencialArquivo out of columns 395 to
    /// 400.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400GarantiaTrailerRetorno

    {

        /// <summary>
        /// Tipo 9 (Posição 001 a 001) 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Tipo 9 (Posição 002 a 007)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// Tipo 9 (Posição 008 a 017)
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tipo 7 (Posição 018 a 047)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Tipo 7 (Posição 048 a 057)
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tipo 9 (Posição 058 a 087)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        /// <summary>
        /// Tipo 9 (Posição 088 a 097)
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Tipo 9 (Posição 098 a 127)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        /// <summary>
        /// Tipo 9 (Posição 128 a 137)
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Tipo 9 (Posição 138 a 167)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        /// <summary>
        /// Tipo 9 (Posição 168 a 217)
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Tipo 9 (Posição 218 a 247)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>
        /// Tipo 9 (Posição 248 a 394)
        /// </summary>
        [FieldFixedLength(147)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Tipo 9 (Posição 395 a 400)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
