/*
 * Describes, for FileHelpers, the segment B detail line, 240 characters long. It carries the
 * favorecido's registration number and address, plus a due date and five document amounts. Fields
 * map to positions in declaration order, and their widths sum to exactly 240. The first 14
 * characters follow the same layout as segment A: bank code "756", batch number, record type "3"
 * and sequence number. The only difference there is that the segment code is "B".
 * InscriacaoFavorecido is 14 characters wide and zero-padded, so it holds a 14-digit CNPJ as it
 * is, while an 11-digit CPF gets 3 leading zeros.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote1
{
    /// <summary>
    /// ExactLength means a read line must be exactly 240 characters, so changing any width shifts
    /// all later positions. The five money fields at 136 to 210 each take 15 characters, are
    /// converted by TwoDecimalsConverter and are padded with zeros. DataDeVencimento fills 8
    /// characters in ddMMyyyy format. NumeroDoLocalDoFavorecido is zero-padded, so 42 becomes
    /// "00042". EstadoDoFavorecido pads with spaces on the left, unlike the other text fields,
    /// which pad on the right. TipoDeInscricaooDoFavorecido has no FieldAlign and a width of 1, so
    /// only a one-digit value fits.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoB
    {
        #region Posição 01 até 14

        /*Posição: 001 até 003 – “756”*/
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

        /*Posição 004 a 007
        Número do lote de serviço
        */

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /*Posição 008 - Tipo de registro = “3”*/
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /*Posição: 009 até 013*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /*Posição 014 - Código do segmento do registro detalhe = “B”*/
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        #endregion Posição 01 até 14

        /*Posição: 015 até 017*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /*Posição 018 - Tipo de inscrição favorecido = “1”CPF “2”CNPJ*/
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaooDoFavorecido;

        /*Posição: 019 até 032*/
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscriacaoFavorecido;

        /*Posição: 033 até 062*/
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        /*Posição: 063 até 067*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        /*Posição: 068 até 082*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoLocalDoFavorecido;

        /*Posição: 083 até 097*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        /*Posição: 098 até 117*/
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /*Posição: 118 até 125*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        /*Posição: 126 até 127*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EstadoDoFavorecido;

        /*Posição: 128 até 135 */
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /*Posição: 136 até 150*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        /*Posição: 151 até 165*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        /*Posição: 166 até 180*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        /*Posição: 181 até 195*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        /*Posição: 196 até 210*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /*Posição: 211 até 225*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDocumentoFavorecido;

        /*Posição: 226 até 226*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        /*Posição: 227-232 Causa a rejeição se informado*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoUgCentralizadora;

        /*Posição: 233 até 240*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
    }
}
