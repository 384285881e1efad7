/*
 * Holds a segment Y line that carries up to two invoice entries, each made of a number, a value, a
 * date and a 44-column key. FileHelpers maps the fields by width in declaration order, and both
 * values go through TwoDecimalsConverter. The two entry blocks have the same widths, 82 columns
 * each.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// Columns: CodigoRegistroOpcional is at 18-19, and the first entry spans 20-101 (NotaFiscal1
    /// 20-34, ValorNotaFiscal1 35-49, DataNotaFiscal1 50-57, ChaveNotaFiscal1 58-101). The second
    /// entry spans 102-183, and Brancos2 spans 184-240. The keys are right-aligned with zeros, so a
    /// shorter key gains leading zeros.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoY52
    {
        //Y04
        //Y52
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Y04
        //Y52
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //Y04
        //Y52
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //Y04
        //Y52
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// The "Y" default puts the letter in column 14, the same as
        /// BancoIndustrialCob240SegmentoY. Unlike that class, this one also defaults
        /// CodigoRegistroOpcional to "52".
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        //Y04
        //Y52
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Y04
        //Y52
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        //Y04
        //YP04
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "52";

        //Y04
        //Y52
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        //Y04
        //Y52
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal1;

        //Y04
        //Y52
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;

        //Y04
        //Y52
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        //Y04
        //Y52
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        //Y04
        //Y52
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal2;

        //Y04
        //Y52
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal2;

        //Y04
        //Y52
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal2;

        //Y04
        //Y52
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
