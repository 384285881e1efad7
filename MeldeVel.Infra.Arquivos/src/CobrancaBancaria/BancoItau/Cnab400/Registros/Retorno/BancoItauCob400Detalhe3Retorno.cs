/*
 * Maps a type-3 return detail line of 400 characters. A one-character record type is followed by
 * 390 characters of QrCodePix (2–391), a three-digit CodigoErroPix (392–394) and SequencialArquivo
 * (395–400).
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno
{
    using FileHelpers;

    /// <summary>
    /// Sequencia is FieldHidden and takes none of the 400 characters. On output, a shorter
    /// QrCodePix is space-filled to 390.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400Detalhe3Retorno
    {
        //--------------------------------
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        //--------------------------------  
        [FieldHidden]
        public int Sequencia;
        //--------------------------------   
        [FieldFixedLength(390)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QrCodePix;
        //-------------------------------   
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoErroPix;
        //-------------------------------   
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        //-------------------------------
    }
}
