/*
 * Defines the closing record, marked "9", of a CNAB 400 remittance: 393 columns of space filler
 * and a six-column sequence at 395 to 400, held as a string the caller fills.
 */
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoCCBCob400Trailer
    {
        #region Posição: 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";
        #endregion
        #region Posição: 2 a 394
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        #endregion
        #region Posição: 395 a 400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
