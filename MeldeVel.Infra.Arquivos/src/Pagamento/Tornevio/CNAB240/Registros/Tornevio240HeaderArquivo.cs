/*
 * Describes the 240-column file header line for FileHelpers, with fields in column order and
 * widths summing to exactly 240. Defaults fix bank code 756 in columns 1-3, record type 0 in
 * column 8, the bank name, layout version 087 and density 01600. A caller fills only the company,
 * account, date, time and sequence fields.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240HeaderArquivo 
    {   
        [CampoObrigatorio]
        [FieldFixedLength(03)]
        public string CodigoDoBanco = "756"; //fixar conteúdo

        /// <summary>
        /// A string padded on the left with zeros, so an empty value is written as 0000.
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(01)]
        public string TipoDeRegistro = "0"; //fixar conteúdo

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// No alignment is declared, so this relies on the int having a single digit to fill its
        /// one column; 10 or more does not fit.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(01)]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacConta;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "TORNEVIO"; //fixar conteúdo

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(01)]
        public int CodigoDaRemessaOuRetorno; // 1-remessa, 2-retorno

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Uses a 24-hour HHmmss pattern, so only hours, minutes and seconds are written and the
        /// date part is dropped; the date goes in DataDeGeracao.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        /// <summary>
        /// Zero padded to six columns, so file number 42 becomes 000042.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaVersaoDoLayout = "087"; //fixar conteúdo

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeDaGravacaoDoArquivo = "01600"; //fixar conteúdo

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoReservadoAoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoReservadoDaEmpresa;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban;

    }
}
