/*
 * Describes for FileHelpers the file header line of this bank's CNAB240 layout. Fields are laid
 * out in declaration order and their fixed lengths add up to 240 characters, each padded and
 * aligned as its attribute says. The first three fields carry the bank code, a lot code of 0000
 * and record type 0. The return reader recognises a file header by exactly that prefix, so their
 * widths and order must stay as they are.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoOriginal240HeaderArquivo
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "212";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Parsed as an int from one character. The return reader casts it to
        /// EnumTipoDeInscricaoGenerico.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "103";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;
        /// <summary>
        /// Date and time come as separate eight- and six-character fields. Each is parsed into its
        /// own DateTime with the format given.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;
        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
