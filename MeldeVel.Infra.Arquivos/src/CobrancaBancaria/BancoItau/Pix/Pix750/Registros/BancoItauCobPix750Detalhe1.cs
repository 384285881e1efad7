/*
 * Maps one Pix charge detail line of a 750-character remittance file for the FileHelpers
 * fixed-length engine, with fields taken in declaration order. The widths sum to 750 and end with
 * a six-digit sequence at columns 745–750, the same place as in the header and trailer. On write,
 * FieldAlign pads strings: identifiers and text are filled with trailing spaces and numeric codes
 * with leading zeros. Amounts go through TwoDecimalsConverter and the due date through a ddMMyyyy
 * date converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros
{
    [FixedLengthRecord]
    public class BancoItauCobPix750Detalhe1
    {
        /// <summary>
        /// Defaults to "1" for writing; when a line is read, the file's character replaces it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCobranca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDocumento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// DataExpiracao is a 15-character string, not a date, so a value such as "3600" is written
        /// as "000000000003600".
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataExpiracao;

        /// <summary>
        /// DataVencimento is the only DateTime field here and occupies columns 201–208 as day,
        /// month and four-digit year. An unset field writes the default DateTime in that pattern,
        /// and reading text that does not match the pattern fails.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// With a width of one and 'S' as the fill character, leaving this empty writes "S".
        /// PermiteAlterarValor and AlteracaoPayload do the same with 'N'.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'S')]
        public string AceitoAposVencimento;

        /// <summary>
        /// The four amounts fill columns 210–281 at 18 characters each. Each is zero-filled from
        /// the left after TwoDecimalsConverter turns the decimal into text.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorDoTitulo;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorJuros;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorMulta;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))] 
        public decimal ValorDesconto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string PermiteAlterarValor;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        /// <summary>
        /// InscricaoPagador is zero-filled on the left, while EmpresaInscricao above is
        /// space-filled on the right, so short numbers come out differently in the two fields.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SolicitacaoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string AlteracaoPayload;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// These three dates are plain strings zero-filled to eight characters, so an empty value
        /// writes "00000000" and never hits a date conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        /// <summary>
        /// Brancos1 and Brancos2 are filler; with nothing assigned they are written as 22 and 119
        /// spaces.
        /// </summary>
        [FieldFixedLength(119)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
