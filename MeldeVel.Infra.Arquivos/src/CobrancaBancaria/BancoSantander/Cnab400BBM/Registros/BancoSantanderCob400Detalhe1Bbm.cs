/*
 * Describes one 400-column type 1 detail line for FileHelpers. Each public field maps, in
 * declaration order, to a fixed run of columns and is padded as its FieldAlign attribute says when
 * written. Defaults supply the record type and service code. Money fields go through
 * TwoDecimalsConverter and the two DateTime fields use the ddMMyy converter, so callers only set
 * values before writing. The 444-column subclass reuses every column defined here.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob400Detalhe1Bbm
    {
        /// <summary>
        /// Fixed at "1" so the line reads as a type 1 detail; the sibling record classes use "2",
        /// "7" and "9" for their own lines.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoServico = "01";

        /// <summary>
        /// Columns 4-22; an unset or empty value is written as nineteen zeros because of the right
        /// alignment with '0'.
        /// </summary>
        [FieldFixedLength(19), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresaNoBanco;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroControleParticipante;

        /// <summary>
        /// Columns 65-67. Right alignment with '0' turns a short code such as "33" into "033".
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// A plain string, not a decimal, so any decimal places must already be in the digits: "2"
        /// is written as "0002".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTitulo;

        [FieldFixedLength(10), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal BonificacaoPorDia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CondicaoEmissaoPapeleta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string EmiteBoletoDebitoAutomatico;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 121-126. The ddMMyy format keeps only two year digits, in day, month, year
        /// order.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 127-139, formatted by TwoDecimalsConverter and left-filled with zeros.
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// Padded with 'N' rather than a blank, so an empty value is written as "N".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'N')]
        public string Aceite;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDiaAtraso;

        /// <summary>
        /// Kept as a string rather than a DateTime, so the caller must supply the six digits
        /// (columns 174-179) already formatted; an empty value becomes "000000".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        /// <summary>
        /// Columns 221-234. An 11-digit number is written with three leading zeros to fill the 14
        /// columns.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpjPagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoPagador;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Cep;

        /// <summary>
        /// One column wider than CpfCnpjPagador (335-349), so a 14-digit number gets a single
        /// leading zero.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string CnpjEmpresa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(43), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        /// <summary>
        /// Last six columns (395-400); "3" is written as "000003".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
