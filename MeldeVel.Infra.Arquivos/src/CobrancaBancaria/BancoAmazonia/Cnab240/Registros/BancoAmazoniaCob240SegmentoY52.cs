/*
 * Maps a 240-column segment Y line that lists up to two invoices after the 19-column prefix shared
 * by the Y segments. Each invoice has a number, a value, a date and a 44-character key, and
 * FileHelpers reads and writes them in declaration order. Only the values pass through
 * TwoDecimalsConverter; the other fields stay strings.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoAmazoniaCob240SegmentoY52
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
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        /// <summary>
        /// The first invoice block spans columns 20 to 101, since 15 + 15 + 8 + 44 = 82. The second
        /// block repeats the same widths in columns 102 to 183.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorNotaFiscal1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;

        /// <summary>
        /// The key is right-aligned with zero padding, so a shorter key is written with leading
        /// zeros to fill 44 columns.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorNotaFiscal2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal2;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal2;

        /// <summary>
        /// 57 blanks in columns 184 to 240 complete the line.
        /// </summary>
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
