/*
 * Fixed-width CNAB130 detail line of 130 characters for one title, with dates held as 8-character
 * strings and the title number in a short form and a long form. Unlike the relationship record,
 * the sacado document comes before the record type.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros
{
    [FileHelpers.FixedLengthRecord]
    public class SerasaCob130Detalhe
    {
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpjSacado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDados;

        /// <summary>
        /// Both title-number fields are left-aligned with space fill, so a short number gets
        /// trailing blanks.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTituloAteDezPos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissaoTitulo;

        /// <summary>
        /// Converted by TwoDecimalsConverter, then zero-filled to 13 positions.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTituloMaisDezPos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;
    }
}
