/*
 * Maps one type-1 detail line of a Sicredi CNAB 400 return file, 400 columns wide, into fields
 * through FileHelpers. Ocorrencia at columns 109-110 carries the codes that
 * TabelasDoBancoSicredi400.OcorrenciaBancarias lists. MotivosRejeicao at 319-328 keeps Sicredi's
 * reason codes as raw text. Dates and two of the charges stay strings, so reading them never fails
 * on conversion and the caller parses them.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Summing the widths places NossoNumero at 48-62, the due date at 147-152, ValorPago at
    /// 254-266 and DataDoCredito at 329-336.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Detalhe1Retorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoCarteira;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoPagadorNoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoPagadorNaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BoletoDda;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        /// <summary>
        /// Fifteen columns here, compared with nine in the remessa type-1 record.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(46)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Six characters at columns 111-116, left as text for the caller to parse.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler4;

        /// <summary>
        /// A string here, while the remessa record converts its due date, so a blank or all-zero
        /// date in a return line does not stop the read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// One of five amounts that go through TwoDecimalsConverter; the others are
        /// ValorDoAbatimento, ValorDoDesconto, ValorPago, ValorDeJuros and ValorDeMulta.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// Unlike the other amounts, ValorDaTarifa and TaxaDeProtesto have no converter and come
        /// back as digit text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDaTarifa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaDeProtesto;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler6;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeJuros;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMulta;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler7;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler8;

        /// <summary>
        /// Ten columns of bank reason codes, kept exactly as read.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivosRejeicao;

        /// <summary>
        /// Eight characters at 329-336, kept as text and not converted to a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        [FieldFixedLength(58)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler9;

        /// <summary>
        /// Columns 395-400, the line's position in the return file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
