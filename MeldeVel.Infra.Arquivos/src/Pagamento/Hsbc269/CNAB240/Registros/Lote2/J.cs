/*
 * Two FileHelpers records for the bill-payment lot of bank "269" in CNAB 240, both with record
 * type "3" and segment letter "J". Hsbc269Cnab240DetalheSegmentoJ carries a bill's barcode, dates
 * and amounts. Hsbc269Cnab240DetalheSegmentoJ52 carries the registrations and names of sacado,
 * cedente and sacador. Both fill 240 positions in declaration order, but they name the lot and
 * sequence fields differently and give TipoDeMovimento different widths. The segment letter sits
 * at position 14 in both, so only the content from position 15 on tells them apart.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote2
{
    [FixedLengthRecord]
    public class Hsbc269Cnab240DetalheSegmentoJ
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// These 44 positions, 18 to 61, are left-aligned, so a 44-character barcode fills them
        /// exactly.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCedente;

        /// <summary>
        /// DataDeVencimento and DataDoPagamento are 8-character strings zero-padded on the left, so
        /// the date must arrive already formatted.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontoMaisAbatimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMultaMaisJuros;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Unlike the amounts around it, QuantidadeMoeda is a plain string with no converter, so it
        /// is written as given and zero-padded on the left to 15.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumDocCliente;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumDocBanco;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// These are the last ten positions, 231 to 240.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;
    }



    [FixedLengthRecord]
    public class Hsbc269Cnab240DetalheSegmentoJ52
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";

        /// <summary>
        /// The preset "52" fills positions 15 and 16, where the plain J record holds
        /// TipoDeMovimento and the start of its instruction code.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistroOpcional = "52";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Here TipoDeMovimento takes two positions, 18 and 19, so 0 is written as "00".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacado;

        /// <summary>
        /// Registration numbers in this record are 15 wide, one more than the 14 used elsewhere, so
        /// "12345678000190" becomes "012345678000190".
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoCedente;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeCedente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// These 53 filler positions run from 188 to 240.
        /// </summary>
        [FieldFixedLength(53), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
