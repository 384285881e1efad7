/*
 * Maps the 240-character file header line of an HSBC CNAB 240 return file, record type 0 in batch
 * 0000, for FileHelpers. Fields run in declaration order, and their FieldFixedLength widths add up
 * to 240, which FixedMode.ExactLength enforces. The record holds the company and its account, the
 * generation date and time, a file sequence number and several fixed layout markers. The
 * initialized values are what gets written when the record is produced.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RetornoRegistroHeaderArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico = "0000";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;//1 para CPF, 2 para CNPJ

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa; //CPF OU CNPJ

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaAgenciaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaContaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string EmpresaContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string EmpresaNome;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string BancoNome = "HSBC BANK BRASIL S.A";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDaRemessaOuRetorno;

        /// <summary>
        /// Date read and written as day, month and four-digit year with no separators, eight
        /// characters in all.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Parsed into its own DateTime from hour, minute and second only, so the calendar date
        /// comes from DataDeGeracao.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Six zero-padded digits, so file 42 is written as 000042.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FixoVersaoDoLayout = "020";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FixoDesidadeGravacaoArquivo = "01600";

        /// <summary>
        /// Left-aligned with '0' as the fill, so an empty value pads to 0 instead of a space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoArquivo;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left)]
        public string UsoDobanco;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string FixoSiglaAplicativo = "CPG";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string FixoIdentificaAno2000 = "Y2K";

        [FieldFixedLength(49)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos6;
    }
}
