/*
 * Maps the type 2 detail line for FileHelpers: the record-type digit, one zero-filled character,
 * five 69-character message fields, a 47-character field and the six-digit sequence number, which
 * together fill exactly 400 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob400Detalhe2Ixmevik
    {
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(1)]
        public string TipoDeRegistro = "2";

        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(1)]    
        public string Zero;
        
        [FieldAlign(AlignMode.Left, ' ')]    [FieldFixedLength(69)]    
        public string Mensagem1;
        
        [FieldAlign(AlignMode.Left, ' ')]    [FieldFixedLength(69)]    
        public string Mensagem2;
        
        [FieldAlign(AlignMode.Left, ' ')]    [FieldFixedLength(69)]    
        public string Mensagem3;
        
        [FieldAlign(AlignMode.Left, ' ')]    [FieldFixedLength(69)]    
        public string Mensagem4;
        
        [FieldAlign(AlignMode.Left, ' ')]    [FieldFixedLength(69)]    
        public string Mensagem5;

        /// <summary>
        /// Occupies positions 348 to 394, between the end of the fifth message and the sequence
        /// number, so its width must change if any message width changes.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' ')] [FieldFixedLength(47)]
        public string ContaCorrenteDigito;
        
        [FieldAlign(AlignMode.Right, '0')]    [FieldFixedLength(6)]   
        public string SequencialArquivo;
    }
}
