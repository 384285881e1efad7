/*
 * Defines the X record of the CNAB 150 file as a FileHelpers fixed-length line. Its field widths
 * add up to 150: record code, agency code, name, street, number, a CEP split into 5 and 3
 * characters, city, state, situation and blank filler.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    [FixedLengthRecord]
    public class Cnab150SegmentoX
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "X";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAgencia;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeAgencia;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Logradouro;

        /// <summary>
        /// Unlike the other text fields, the number is right-aligned and padded with spaces.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Numero;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCep;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SufixoCep;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeCidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaEstado;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoAgencia;

        /// <summary>
        /// Forty-nine characters of right-aligned filler bring the record to 150 characters.
        /// </summary>
        [FieldFixedLength(49)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}
