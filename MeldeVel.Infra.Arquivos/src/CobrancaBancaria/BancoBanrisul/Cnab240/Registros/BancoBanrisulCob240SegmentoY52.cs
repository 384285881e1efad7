/*
 * Maps one 240-character line of the Banrisul CNAB 240 file to a FileHelpers fixed-length record.
 * Fields are written and read in declaration order at the widths given, so adding, removing or
 * reordering a field shifts every later column. Record type "3" and segment "Y" are preset. The
 * caller fills in the rest, including two invoice blocks, each with a number, value, date and
 * 44-character key.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
#pragma warning disable 1591

    [FixedLengthRecord]
	public class BancoBanrisulCob240SegmentoY52
	{
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        /// <summary>
        /// The decimal is passed through TwoDecimalsConverter and then zero-padded on the left to
        /// 15 characters; ValorNotaFiscal2 follows the same rule.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal1;

        /// <summary>
        /// Kept as a string, so the 8-character date is in whatever format the caller supplies; a
        /// shorter value is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal2;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal2;
        
        /// <summary>
        /// The 57 blanks bring the field widths to exactly 240 characters
        /// (3+4+1+5+1+1+2+2+15+15+8+44+15+15+8+44+57).
        /// </summary>
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

	}

#pragma warning restore 1591
}
