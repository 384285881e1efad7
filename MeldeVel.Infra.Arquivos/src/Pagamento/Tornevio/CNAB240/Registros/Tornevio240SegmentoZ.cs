/*
 * Describes the 240-column segment Z detail line that carries payment authentication and protocol,
 * with widths summing to 240. Unlike the other records, it uses AllowMoreChars, so FileHelpers
 * accepts longer lines when reading.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Tornevio240SegmentoZ
    {
        [CampoObrigatorio]
        [FieldFixedLength(03)] 
        public string CodigoDoBanco = "756"; 

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; 

        [CampoObrigatorio]
        [FieldFixedLength(01)] 
        public string TipoDeRegistro = "3"; 

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroDoLote;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Segmento = "Z"; 

        /// <summary>
        /// Right aligned, so a value shorter than 64 characters is preceded by spaces.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AutenticacaoDoPagamento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ProtocoloDePagamento;

        /// <summary>
        /// 127 blank columns that fill the line up to the final 10-column occurrence field.
        /// </summary>
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciaRetorno;

    }
}
