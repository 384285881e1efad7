/*
 * Maps one detail line of a 400-character CNAB return file onto fields through FileHelpers. The
 * declared field order fixes each position, each FieldFixedLength gives a width, and the widths
 * add up to 400, matching the position comments. Monetary fields go through TwoDecimalsConverter
 * into decimal and DataOcorrencia is parsed as a ddMMyy date. DataVencimento and DataCredito stay
 * raw six-character strings with no date parsing. TipoDeRegistro starts as "1", beside "0" in the
 * header record and "9" in the trailer.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros.Retorno
{
    /// <summary>
    /// FieldAlign sets the pad character and side used when a shorter value is written; on reading,
    /// each field takes the characters at its slot, so reordering or resizing any field moves every
    /// later position. Example: SequencialRegistro sits at 395-400 because the preceding widths sum
    /// to 394. TipoInscricao is read as an int and DataOcorrencia as a ddMMyy date, so non-numeric
    /// or invalid characters in those slots fail the read.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoIndusval
    {

        /*001-001*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /*002-003*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /*004-017*/
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /*018-020*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /*021-025*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /*026-030*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        /*031-037*/
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /*038-062*/
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /*063-070*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /*071-082*/
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /*083-092*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        /*093-104*/
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        /*105-105*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        /*106-107*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        /*108-108*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /*109-110*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /*111-116*/
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /*117-126*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /*127-146*/
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /*147-152*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /*153-165*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /*166-168*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /*169-173*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /*174-175*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /*176-188*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        /*189-201*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        /*202-214*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        /*215-227*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /*228-240*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /*241-253*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /*254-266*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        /*267-279*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        /*280-292*/
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        /*293-294*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /*295-295*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /*296-301*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /*302-304*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        /*305-314*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /*315-318*/
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /*319-328*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        /*329-368*/
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /*369-370*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        /*371-380*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        /*381-394*/
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /*395-x*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
