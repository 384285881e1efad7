/*
 * Describes one 240-character lot header line of a Santander CNAB 240 payment file for tributes
 * (GPS), mapped by FileHelpers. Fields are read and written in declaration order, each taking
 * exactly its declared width, so order and widths together fix every column position. Fields
 * aligned right with '0' are padded on the left with zeros, and fields aligned left with a space
 * are padded on the right. Bank code, record type, operation and layout version come from field
 * initializers, while every other field stays empty or zero until it is set.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote2 {
    /// <summary>
    ///     9.9 - Header do lote - Tributos (GPS)
    /// </summary>
    [FixedLengthRecord]
    public class SantanderPag240HeaderDoLoteV30 {
        #region Campos

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033"; // Pos: 1-3

        /// <summary>
        /// Zero-padded to four digits, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; // Pos: 4-7

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1"; // Pos: 8

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C"; //Pos:9

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico; // Pos: 10-11

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento; // Pos: 12-13

        /// <summary>
        /// Kept as a string with the initializer "030" so the exact three characters are written;
        /// the Lote3 header uses "010" in the same columns.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "030"; // Pos: 14-16

        /// <summary>
        /// Position 17; a single filler character that keeps the company registration type at
        /// position 18.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa; // Pos: 18-18

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa; //Pos: 19-32

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenioNoBanco; //Pos: 33-52

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgênciaMantenedoraDaConta; //Pos: 53-57

        /// <summary>
        /// Position 58, between the five-character branch and the twelve-character account.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente; //Pos: 59-70

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta; //Pos: 71-71

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoVerificadorDaAgenciaConta; //Pos: 72-72

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; //Pos: 73-102

        /// <summary>
        /// Positions 103-142 of filler; the address block that follows runs from 143 to 212 (street
        /// 143-172, number 173-177, complement 178-192, city 193-212).
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep; //Pos: 213-220

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf; //Pos: 221-222

        /// <summary>
        /// Positions 223-230 are filler, and the ten characters after them (231-240) close the
        /// 240-character line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion
    }
}
