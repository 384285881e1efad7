/*
 * Defines a FileHelpers fixed-length Y record that carries details of up to two invoices. Fields
 * are written in declaration order, and their widths add up to 240 characters. Those are 19 for
 * the common prefix, 82 for each invoice block (15 + 15 + 8 + 44) and 57 trailing blanks. Right
 * alignment with '0' pads with leading zeros, and left alignment with ' ' pads with trailing
 * spaces.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoCaixaCob240SegmentoY52
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The defaults fix record type "3" and segment "Y", so callers only fill the numeric and
        /// invoice fields.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// Invoice number is left-aligned and space-padded, so "123" is written followed by 12
        /// spaces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NotaFiscal1;
        
        /// <summary>
        /// Both invoice values pass through TwoDecimalsConverter into a zero-padded 15-character
        /// field.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal1;
    
        /// <summary>
        /// The date is a plain string with no converter, so the caller must supply the exact
        /// 8-character form.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;
        
        /// <summary>
        /// A key shorter than 44 characters gets leading zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NotaFiscal2;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal2;
    
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal2;
        
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal2;
        
        /// <summary>
        /// Trailing blanks bring the record to 240 characters; the width must change if any earlier
        /// field width changes.
        /// </summary>
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
