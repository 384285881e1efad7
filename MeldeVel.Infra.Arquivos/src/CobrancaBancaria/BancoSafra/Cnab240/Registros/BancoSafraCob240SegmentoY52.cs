/*
 * Maps one 240-character Y segment line that carries up to two invoices (number, value, date and
 * key) with FileHelpers. Numeric fields are right-aligned and zero-filled, text fields
 * left-aligned and space-filled, and both values go through TwoDecimalsConverter. Segmento and
 * TipoDeRegistro start as "Y" and "3", so a caller only needs to fill the variable fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// FileHelpers lays the fields out in declaration order, so each field's column follows from
    /// the widths declared above it. The widths add up to 240: 3+4+1+5+1+1+2+2, then 15+15+8+44 for
    /// each invoice, then 57. Resizing any field means changing Brancos2 to keep the line at 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSafraCob240SegmentoY52
    {
        // Posiçăo 1 a 3 (3)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Posiçăo 4 a 7 (4)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Posiçăo 240 a 240 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Posiçăo 9 a 13 (5)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Posiçăo 8 a 8 (1) Segmento Y
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        // Posiçăo 14 a 14 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Posiçăo 15 a 16 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Posiçăo 17 a 18 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        // Posiçăo 19 a 33 (15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        // Posiçăo 34 a 48 (15)
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal1;

        // Posiçăo 49 a 56 (8)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;

        // Posiçăo 57 a 100 (44)
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        // Posiçăo 101 a 115 (15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        // Posiçăo 116 a 130 (15)
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNotaFiscal2;

        // Posiçăo 131 a 138 (8)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal2;

        // Posiçăo 139 a 182 (44)
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal2;

        // Posiçăo 183 a 239 (57)
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
