/*
 * Lays out a BTG CNAB 240 Y record carrying up to two invoices, as a FileHelpers fixed-length
 * record of 240 characters written in declaration order. After the shared 19-character prefix
 * (bank, batch, record type "3", sequence, segment "Y", blank, movement and optional-record
 * codes), each invoice takes an 82-character block: number 15, value 15, date 8 and key 44. The
 * amounts go through TwoDecimalsConverter. The 57-character Brancos2 at the end completes the
 * length: 19 + 82 + 82 + 57 = 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    [FixedLengthRecord()]
    public class BancoBTGCob240SegmentoY52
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
        /// Invoice numbers are left-aligned and space-padded, while the key and date are
        /// right-aligned with zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNotaFiscal1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNotaFiscal1;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNotaFiscal1;

        /// <summary>
        /// The second invoice block repeats the layout of the first. Leaving it unset writes its
        /// empty padding.
        /// </summary>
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
        /// Closes the record at column 240.
        /// </summary>
        [FieldFixedLength(57)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
