/*
 * Maps the 74-character A0 file header line; with ExactLength, FileHelpers rejects a line of any
 * other length. Fields are read left to right, so VersaoDoLayout sits at offsets 2 to 7 and
 * NomeDaAdministradora at 28 to 57, the span the reader's selector scans.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeShop.V16B
{
    using FileHelpers;
    using System;

    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressValeShopA0HeaderV16B
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Parsed as a yyyyMMdd date. The reader copies it into each transaction's RV/RO and
        /// processing dates.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdministradora;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoAdministradora;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCliente;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
