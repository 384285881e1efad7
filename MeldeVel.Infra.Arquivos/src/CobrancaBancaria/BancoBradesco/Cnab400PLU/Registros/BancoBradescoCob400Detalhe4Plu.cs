/*
 * Maps the type-4 detail line, which carries an invoice number, an amount, an issue date and a
 * 44-character key. It then has 313 blanks in columns 82 to 394, which bring the line up to the
 * sequence number that ends at column 400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe4Plu
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota;

        /// <summary>
        /// Uses a four-digit year, so ddMMyyyy yields exactly eight characters for columns 30 to
        /// 37.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso;

        [FieldFixedLength(313)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
