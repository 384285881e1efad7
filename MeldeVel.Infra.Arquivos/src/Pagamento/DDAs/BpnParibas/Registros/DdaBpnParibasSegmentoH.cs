/*
 * Maps one 240-character segment H detail line of a CNAB 240 DDA batch, holding the guarantor's
 * identification, the second and third discounts, the fine, the rebate and two instruction texts.
 * FileHelpers reads and writes the fields in declaration order, so the widths set here fix each
 * column position.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// Widths add up to 240 in declaration order: 3+4+1+5+1+1+2+1+15+40 gives 73, then three blocks
    /// of 1+8+15 for the second discount, third discount and fine reach 145, then 15+40+40 reach
    /// 240.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class DdaBpnParibasSegmentoH
    {

        /// <summary>
        /// Right alignment with '0' left-pads short values with zeros on write, so bank code "1"
        /// becomes "001"; each field declared this way behaves the same.
        /// </summary>
        [FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// The defaults of "3" here and "H" in CodigoDoSegmento apply only to records created for
        /// writing; reading a line overwrites them with the file's characters.
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";


        [FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        [FileHelpers.FieldFixedLength(1)]
        public string CodigoDoSegmento = "H";

        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos1;

        [FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public Int32 TipoInscricaoSacadorAvalista;

        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroInscricaoSacadorAvalista;

        [FileHelpers.FieldFixedLength(40), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string NomeSacadorAvalista;

        /// <summary>
        /// Columns 74-97 hold the second discount and 98-121 the third, each as code, date, value;
        /// the 8-character dates have no alignment or converter and stay raw text.
        /// </summary>
        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public Nullable<Int32> Codigo2Desconto;

        [FileHelpers.FieldFixedLength(8)]
        public string Data2Desconto;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor2Desconto;

        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public Nullable<Int32> Codigo3Desconto;

        [FileHelpers.FieldFixedLength(8)]
        public string Data3Desconto;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3Desconto;

        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoMulta;

        [FileHelpers.FieldFixedLength(8)]
        public string DataMulta;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FileHelpers.FieldFixedLength(40), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Instrucao1;

        [FileHelpers.FieldFixedLength(40), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Instrucao2;
    }
}
