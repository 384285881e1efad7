/*
 * Maps the final 240-character trailer line of a Remessa file as a FileHelpers fixed-length
 * record, written in declaration order with widths summing to 240; the caller sets the record
 * total, and the filler fields pad the rest.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa
{
    [FixedLengthRecord]
    public class Bnp240TrailerDoArquivo
    {
        [FieldFixedLength(3)] //posição 001 a 003
        public string CodigoDoBanco = "752";
        
        /// <summary>
        /// Padded on the left with '9' rather than '0', so 1 is written as 9991 and an empty string
        /// as 9999.
        /// </summary>
        [FieldFixedLength(4)] //posição 004 a 007
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;
        
        [FieldFixedLength(1)] //posição 008 a 008
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";
        
        [FieldFixedLength(9)] //posição 009 a 017
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(6)] //posição 018 a 023
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        /// <summary>
        /// Zero-filled to six digits: a total of 57 becomes 000057, and totals above 999999 do not
        /// fit.
        /// </summary>
        [FieldFixedLength(6)] //posição 024 a 029
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistrosNoArquivo;

        [FieldFixedLength(6)] //posição 030 a 035      
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler3;

        [FieldFixedLength(199)] //posição 036 a 234      
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler4;

        [FieldFixedLength(6)] //posição 235 a 240 
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler5;
    }
}
