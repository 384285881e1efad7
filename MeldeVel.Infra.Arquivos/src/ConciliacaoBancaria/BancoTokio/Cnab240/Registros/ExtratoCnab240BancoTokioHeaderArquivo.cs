/*
 * Maps the statement's file header as a FileHelpers fixed-length record whose field widths, read
 * in declaration order, add up to 240 characters. The reader copies DataDeGeracao, CodigoDoBanco,
 * NumeroDaInscricaoDaEmpresa and CodigoDoConvenio from it.
 */
using System;
using MeldeVel.Infra.Arquivos.Pagamento;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros
{
    [FixedLengthRecordAttribute]
    public class ExtratoCnab240BancoTokioHeaderArquivo
    {
        /// <summary>
        /// This field, CodigoDoLote and TipoDeRegistro make up the first eight characters, the
        /// "45600000" prefix the reader uses to select this record. The initial values apply only
        /// to instances built in code, since reading assigns every field.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "456";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Kept as a zero-padded string so that leading zeros survive, and copied to CnpjExtrato on
        /// every transaction.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "BANCO DE TOKYO-MITSUBISHI UFJ";
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;
        /// <summary>
        /// Parsed with the exact pattern ddMMyyyy (day, month, four-digit year) and copied to
        /// ExtratoArquivo.DataDoArquivo.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;
        /// <summary>
        /// Only hours, minutes and seconds are read from these six characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string LayoutDoArquivo = "050";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DesidadeDoArquivo;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;
        /// <summary>
        /// The trailing 29 blanks take the record to exactly 240 characters, so changing any width
        /// above means adjusting this one.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
