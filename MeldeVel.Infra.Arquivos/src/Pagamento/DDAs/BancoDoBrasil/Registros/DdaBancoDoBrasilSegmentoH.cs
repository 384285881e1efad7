/*
 * Maps one Banco do Brasil DDA segment H line, which carries the guarantor, the second and third
 * discounts, the fine, the rebate and two instruction texts. FileHelpers reads the fields in the
 * order declared, and their widths total 240, so changing any width shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [FixedLengthRecordAttribute()]
    public class DdaBancoDoBrasilSegmentoH
    {

        #region "Campos Obrigatórios"


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// The "3" and "H" initializers set values only for records built in code; a read line
        /// supplies its own.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";


        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "H";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacadorAvalista;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacadorAvalista;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacadorAvalista;

        /// <summary>
        /// Each discount is a code, an eight-character date kept as text and a 15-digit amount read
        /// through TwoDecimalsConverter; the text dates let a caller detect zeros before parsing.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo2Desconto;

        [FieldFixedLength(8)]
        public string Data2Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor2Desconto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int? Codigo3Desconto;

        [FieldFixedLength(8)]
        public string Data3Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Valor3Desconto;

        /// <summary>
        /// The fine code is read as text, not as a nullable int like the discount codes.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        public string DataMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// The two 40-character instruction fields end the line at position 240.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Instrucao1;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Instrucao2;
        #endregion
    }
}
