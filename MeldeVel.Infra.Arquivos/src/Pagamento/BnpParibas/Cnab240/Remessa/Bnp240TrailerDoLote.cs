/*
 * Maps the 240-character trailer line that closes a lote in a Remessa file, as a FileHelpers
 * fixed-length record written in declaration order. It carries the lote's record count and the sum
 * of its amounts, which the caller computes from that lote's records before writing.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa
{
 [FixedLengthRecord]
    public class Bnp240TrailerDoLote
    {
        [FieldFixedLength(3)] //posição 001 a 003
        [CampoObrigatorio]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)] //posição 004 a 007
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)] //posição 008 a 008
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)] //posição 009 a 017
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        /// <summary>
        /// Six zero-filled digits, so a count of 12 becomes 000012.
        /// </summary>
        [FieldFixedLength(6)] //posição 018 a 023    
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDeRegistrosNoLote;

        /// <summary>
        /// The decimal total is turned into text by TwoDecimalsConverter, and that text is then
        /// right-aligned in 18 characters with leading zeros.
        /// </summary>
        [FieldFixedLength(18)] //posição 024 a 041  
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomaTotalDosValoresNoLote;

        [FieldFixedLength(18)] //posição 042 a 059  
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler2;

        [FieldFixedLength(175)] //posição 060 a 234 
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(6)] //posição 235 a 240 
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler4;
    }
}
