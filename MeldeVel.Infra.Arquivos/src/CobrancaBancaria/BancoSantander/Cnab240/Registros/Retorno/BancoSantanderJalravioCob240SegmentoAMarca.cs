/*
 * Maps segment A of a Santander CNAB 240 return lot, a payment-style record with the favoured
 * party's identity, due and payment dates, and a series of monetary amounts. FileHelpers fills the
 * fields in declaration order at the widths given, so each slice's start depends on the widths of
 * every field above it. The eight amount fields are decimals that go through TwoDecimalsConverter.
 * Everything else, including dates, stays as text for callers to interpret.
 */
using FileHelpers;
using MeldeVel.Infra;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoAMarca
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        /// <summary>
        /// The segment letter sits at position 14, after bank, lot, record type and sequence (3 + 4
        /// + 1 + 5 characters).
        /// </summary>
        [FieldFixedLength(1)]
        public String Segmento = "A";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String CodigoCamaraCentralizadora;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String TipodeInscricaoFavorecido;

        /// <summary>
        /// With the 3-character inscription type before it, this 14-digit value runs from position
        /// 24 to 37, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public String InscricaoFavorecido;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String CodigoBarras;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public String NomeFavorecido;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataDeVencimento;

        /// <summary>
        /// The six 15-character amounts from here through ValorFinalAtualizado are contiguous,
        /// covering 90 characters from position 81 to 170. TwoDecimalsConverter turns each slice
        /// into a decimal.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNominal;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeducoes;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMora;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorFinalAtualizado;

        /// <summary>
        /// A two-character code kept as text and right-aligned with zeros, so a single digit "5" is
        /// written as "05".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoSituacaoAgendamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String PrevisaoAviso;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;

        /// <summary>
        /// Text in the same 8-character form as DataDeVencimento; nothing in this record checks or
        /// parses it.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRealPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDocumentoCliente;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDocumentoBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String DestinoLancamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public String CodigoInformacao;

        /// <summary>
        /// Left-aligned, so shorter content is space-padded on the right when written; at 152
        /// characters it is the widest field in the record.
        /// </summary>
        [FieldFixedLength(152), FieldAlign(AlignMode.Left, ' ')]
        public String CodigoBarrasCompleto;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos5;

    }
}
