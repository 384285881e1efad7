/*
 * Describes the 240-character file header line as a FileHelpers fixed-length record. Each public
 * field takes, in declaration order, the width given by FieldFixedLength, and the widths here add
 * up to 240. FieldAlign widens short values to their slot: fields aligned right are padded on the
 * left with zeros, and fields aligned left are padded on the right with spaces. The field
 * initializers set constant content, such as record type, layout and density, which a writer gets
 * unless it overwrites them.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject a line whose length differs from the summed widths.
    /// Adding, removing or resizing a field without rebalancing another therefore shifts every
    /// later column.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240HeaderArquivoIxmevik
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgencia;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;
        /// <summary>
        /// The converter writes day, month and four-digit year, which exactly fills the 8
        /// positions. An unset DateTime is written as 01010001.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";
        /// <summary>
        /// The 4-character default is zero-padded to 5 columns, giving 01600.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "1600";
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoBanco;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;
        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
