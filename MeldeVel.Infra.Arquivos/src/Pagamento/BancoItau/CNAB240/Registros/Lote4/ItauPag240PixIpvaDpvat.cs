/*
 * Lays out one IPVA/DPVAT payment detail line of an Itaú CNAB240 batch, which FileHelpers reads or
 * writes in declaration order across exactly 240 columns. After the shared detail header, the
 * fields carry the vehicle data (year, Renavam, state, municipality, plate, payment option), three
 * amounts and two dates. The shared trailing fields follow from column 166.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for IPVA/DPVAT, its fixed bank code, record type and segment letter at columns
    /// 1-3, 8 and 14. Unlike the
    /// other N segments, Tributo is a data field set by the caller, because this class has no
    /// default for it.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixIpvaDpvat
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "N";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Columns 18-19, right-aligned with zeros, so a caller passing a one-character tribute
        /// gets a leading zero: 7 is written as 07.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tributo;

        /// <summary>
        /// Columns 20-23, left blank here where the GPS, GARE and Darj layouts put their
        /// four-column code.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        public int TipoDaInscricaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoContribuinte;

        /// <summary>
        /// Columns 39-42, a four-character year zero-padded on the left.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ExercicioAnoBase;

        /// <summary>
        /// Both the 9-digit and 12-digit Renavam fields exist in the layout. They sit apart, at
        /// columns after 42 and after 153.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RenavamNoveDigitos;

        /// <summary>
        /// Columns 52-53 with default alignment, so only a two-letter state code fits.
        /// </summary>
        [FieldFixedLength(2)]
        public string Uf;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoMunicipio;

        [FieldFixedLength(7)]
        public string PlacaDoVeiculo;

        /// <summary>
        /// Column 66. The field is one character wide, so only a single-character option fits.
        /// </summary>
        [FieldFixedLength(1)]
        public string OpcaoDePagamento;

        /// <summary>
        /// Columns 67-108 hold three 14-column amounts in turn, each passed through
        /// TwoDecimalsConverter and then zero-padded on the left.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoIpvaDpvat;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// Columns 125-153 of blanks, which place the 12-digit Renavam directly after them.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 154-165, zero-padded on the left, so a nine-digit Renavam written here gains
        /// three leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RenavamDozeDigitos;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(15)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;


        #endregion

        #region Campos Fixos




        #endregion
    }
}
