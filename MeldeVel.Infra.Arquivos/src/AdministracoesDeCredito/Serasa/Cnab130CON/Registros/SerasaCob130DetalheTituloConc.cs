/*
 * Maps one 130-character title detail line of the conciliation file: RemessaSerasaCob130Conc fills
 * one per transaction and RetornoSerasaCob130Conc parses it back. Unlike SerasaCob130Detalhe, the
 * data type comes before the document number, and the issue and due dates are typed DateTime
 * through a yyyyMMdd converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros
{
    [FixedLengthRecord()]
    public class SerasaCob130DetalheTituloConc
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Zero-filled to "05"; with TipoDeRegistro written as "01", the line begins "0105".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDados = "5";

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjSacado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumTituloAteDezPos;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataEmissaoTitulo;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        /// <summary>
        /// Text rather than DateTime so it may be empty: the sender passes null when the
        /// transaction has no payment date, and the reader compares the parsed value with
        /// DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataPagamento;

        [FieldFixedLength(34), FieldAlign(AlignMode.Left, ' ')]
        public string NumTituloMaisQueDezPos;

        [FieldFixedLength(01), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;
    }
}
