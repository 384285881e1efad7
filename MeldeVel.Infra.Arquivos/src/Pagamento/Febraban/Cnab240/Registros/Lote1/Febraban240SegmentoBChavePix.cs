/*
 * Describes an alternative segment B layout with the same leading fields and registration number
 * as Febraban240SegmentoB. It puts a Pix key type in columns 15–17 and replaces the address and
 * amount columns with three free fields. FileHelpers writes the fields in declaration order across
 * 240 columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Febraban240SegmentoBChavePix
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; //4

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro; //5

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B"; //1

        /// <summary>
        /// Left-aligned with spaces in the three columns that segment B leaves blank.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix; //3

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa; //1

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido; //14

        /// <summary>
        /// Informacao10, 11 and 12 take 35, 60 and 99 columns and are right-aligned with zeros. A
        /// shorter text gets leading zeros, so a 20-character value in Informacao10 follows 15
        /// zeros.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Informacao10; //35

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Informacao11; //60

        [FieldFixedLength(99)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Informacao12; //99

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUgCentraliuzadora; //6

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencias; //8

    }
}
