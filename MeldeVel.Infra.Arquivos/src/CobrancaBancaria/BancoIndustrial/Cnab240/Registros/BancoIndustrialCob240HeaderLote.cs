/*
 * Maps the batch header record, type "1", onto a FileHelpers fixed-length record. Its 19 written
 * fields fill exactly 240 columns in declaration order.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoIndustrialCob240HeaderLote
    {
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// This field is one column wider than the file header's inscription number (15 against
        /// 14), so the same value gets one more leading zero: "123" becomes "000000000000123" here.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio2;

        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(040)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(040)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

       
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSeqRetorno;

        /// <summary>
        /// Columns 189–196, formatted as day, month and four-digit year. DataCredito after it is
        /// plain zero-padded text, so an empty credit date is written as eight zeros.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// FieldHidden keeps this value out of the record, so it takes no columns and does not
        /// count toward the 240-column total.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// Declared last, so the layout code lands in columns 238–240.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "030";
    }

}
