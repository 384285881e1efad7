/*
 * Describes, for the FileHelpers library, one fixed-width payment line whose field widths add up
 * to 1024 characters. Each public field is written in declaration order and padded to its
 * FieldFixedLength width, either right-aligned with zeros or left-aligned with spaces as its
 * FieldAlign says. Changing any width or inserting a field shifts every later column, so the total
 * must be kept, for example through Brancos. The last two fields have initializers, so every new
 * instance already carries the record type and the country number without callers filling them.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros
{
    [FixedLengthRecord]
    public class PayRecordPl1024
    {
        /// <summary>
        /// Zero fill on the left: "12345" is written as "0000012345".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;

        /// <summary>
        /// The Date converter writes six digits, two each for year, month and day, and FileHelpers
        /// uses the same format when reading.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPagamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoTransacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SuasReferencias;

        /// <summary>
        /// Eight digits with leading zeros, so sequence 12 becomes "00000012".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiario;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdBeneficiario;

        /// <summary>
        /// A decimal fitted to 15 characters with leading zeros; no converter is declared, so
        /// FileHelpers' default decimal conversion produces the text.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataVencimento;

        /// <summary>
        /// First of four 35-character free-text detail fields.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes1;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes2;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes3;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes4;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;

        /// <summary>
        /// This account type is filled with spaces on the right, unlike the zero-filled
        /// TipoDeContaBeneficiario, so "1" is written "1 " here but "01" there.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeContaCliente;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBeneficiario;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoComplementoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoBeneficiario;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoPostalBeneficiario;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTelefoneBeneficiario;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaBeneficiario;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiario;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBancoDoBeneficiario;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEntidadeNoMexico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLocalizacaoNoMexico;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoLugarNoMexico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaNoMexico;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaContaNoMexico;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroFaxBeneficiario;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFaxBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DepartamentoFaxBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCitibank;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaCitibank;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LocalDePagamento;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdPagamento;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAtivoNoChile;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailBeneficiario;

        /// <summary>
        /// A second 15-character decimal, padded the same way as ValorTotalTransacao.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximoDoPagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeAtualizacao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaTransferencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BandeiraDeChequeImpressa;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BandeiraPagamentoCorrespondente;

        /// <summary>
        /// The fields before it cover 791 characters; together with these 227 spaces and the six
        /// characters that follow, the line reaches 1024.
        /// </summary>
        [FieldFixedLength(227)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Fixed marker "PAY", followed by the country number, fills the last six characters of
        /// every line.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "PAY";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "152";
    }
}
