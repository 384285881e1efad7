/*
 * Maps the type "7" record to FileHelpers fields. It holds an address with its CEP, city and
 * two-letter state. After the filler come the account, the NossoNumero and the file sequence. The
 * widths add up to exactly 400 columns, and ExactLength rejects lines of any other length.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400OssDetalhe7
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        #region Detalhe 7

        /// <summary>
        /// Left-aligned and blank-filled, so a short address is written with trailing blanks.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// A city name longer than 20 columns does not fit; a shorter one is followed by blanks.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// This filler keeps the account data and the sequence number in the last 31 columns.
        /// </summary>
        [FieldFixedLength(293)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// With one column and a blank fill, the alignment matters only when the value is empty,
        /// and then the column is a blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion
    }
}
