/*
 * Maps a segment Y line listing up to five invoices. Each invoice is a repeating 38-character
 * block of number, value and issue date, and the blocks follow the same 19-character prefix used
 * by the other Y layouts.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240SegmentoY51
    {
        //"CodDoBancoNaCompensacao"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        //"Lote"
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDeRegistro;

        /// <summary>
        /// Block 1 fills positions 20–57. Block n starts at 20 + 38×(n−1), so block 5 starts at 172
        /// and ends at 209.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota1Numero;
        /// <summary>
        /// The converter produces the text, and FieldAlign then pads it on the left with zeros to
        /// 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Nota1Valor;
        /// <summary>
        /// The issue date is kept as 8 raw characters padded with zeros rather than parsed, so an
        /// empty value becomes zeros instead of failing a date conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota1Emissao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota2Numero;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Nota2Valor;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota2Emissao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota3Numero;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Nota3Valor;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota3Emissao;

        /// <summary>
        /// Blocks 4 and 5 repeat the 15+15+8 layout exactly; unused blocks are still written at
        /// full width.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota4Numero;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Nota4Valor;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota4Emissao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota5Numero;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Nota5Valor; 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nota5Emissao;
        

        /// <summary>
        /// 19 + 5×38 = 209 characters precede these 31 blanks, giving 240.
        /// </summary>
        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
