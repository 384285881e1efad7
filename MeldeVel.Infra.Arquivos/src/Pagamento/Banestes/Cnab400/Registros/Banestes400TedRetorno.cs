/*
 * Describes the 400-character detail line for a Banestes transfer payment returned in the same
 * FileHelpers fixed-width layout as Banestes400TedRemessa. Field order sets each position, and the
 * widths add up to exactly 400. Positions 1–288 and 367–400 match the remittance record field for
 * field, so code reading both can rely on identical offsets there. Only positions 289–366 differ:
 * where the remittance line has the warning flag and supplier address, this line has filler, a
 * status and an error message.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros
{
    [FixedLengthRecord]
    public class Banestes400TedRetorno
    {
        /// <summary>
        /// Position 1, preset to "1" like the remittance record.
        /// </summary>
        [FieldFixedLength(01)]
        public string CodigoDoRegistroTransacao = "1";

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDoCliente;

        /// <summary>
        /// Positions 4–17, zero-filled, so a short registration number keeps its value with leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCliente;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public string ContaCorrente;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaOperacaoNoCliente;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroProtocolo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaTransacaoParaOCliente;

        /// <summary>
        /// Positions 105–117, converted with TwoDecimalsConverter exactly as in the remittance
        /// record.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoPagamento;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoTransacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDestino;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDestino;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDestino;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeContaDestinatario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MesmaTitularidade;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDestinatario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDestinatario;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpjDestinatario;

        [FieldFixedLength(27)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoFinalidade;

        /// <summary>
        /// Position 289 is filler here, where the remittance record has EmissaoDeAviso, which keeps
        /// the following fields at the same offsets.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Positions 290–291, a two-character status kept as text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoDoPagamento;

        /// <summary>
        /// Positions 292–366. With the two fields above, it spans the same 78 characters the
        /// remittance record uses for the warning flag and supplier address.
        /// </summary>
        [FieldFixedLength(75)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemDeErro;

        /// <summary>
        /// Positions 367–374 in day, month, four-digit year format. A value that doesn't parse in
        /// that format causes FileHelpers to fail when reading the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoAgendamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// Positions 390–394, parsed as an int after the leading zeros.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeErro;

        /// <summary>
        /// Positions 395–400, the line's sequence number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    }
}
