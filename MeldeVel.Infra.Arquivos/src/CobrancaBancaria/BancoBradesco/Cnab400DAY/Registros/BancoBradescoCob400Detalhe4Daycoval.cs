/*
 * Maps the 400-character type 4 detail line, which carries an invoice number, the invoice value,
 * its issue date and a 44-character access key, followed by 313 blanks and the 6-digit sequence
 * number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros
{
    /// <summary>
    /// The widths sum to 1 + 15 + 13 + 8 + 44 + 313 + 6 = 400, laid out in declaration order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe4Daycoval
    {
        /// <summary>
        /// Tipod e registro 4 - sendo 4
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        /// <summary>
        /// NOTA FISCAL 15
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal;
        /// <summary>
        /// VALOR NOTA, 13
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota;

        /// <summary>
        /// The issue date is read and written as eight digits with no separators: day, month, then
        /// a four-digit year.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        /// <summary>
        /// Chave Acesso(Danfe) 44
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso;
        /// <summary>
        /// Brancos – 313
        /// </summary>
        [FieldFixedLength(313)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Sequencial 6
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
