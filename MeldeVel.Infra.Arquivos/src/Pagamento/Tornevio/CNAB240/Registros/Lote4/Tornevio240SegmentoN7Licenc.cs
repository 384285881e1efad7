/*
 * Describes segment N for a vehicle licensing tax payment as a 240-character FileHelpers line
 * mapped in declaration order. Its first 132 characters, up to NumeroDaInscricaoDaEmpresa, match
 * Tornevio240SegmentoN8DarJ field for field. These hold the lot, sequence, movement, document
 * numbers, contributor, payment date and amount, revenue code and company registration. The
 * vehicle fields follow: tribute, base year, Renavam, state, municipality, plate and payment and
 * CRLV options. The constructor presets the tribute code, so new instances start with it filled.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord]
    public class Tornevio240SegmentoN7Licenc
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Held as an int and zero-padded to two digits, so instruction 5 becomes "05"; a code
        /// containing a letter cannot be stored here.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// The constructor sets this to 7, and it is written as "07" unless a caller assigns
        /// another value.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Renavam;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodMunicipio;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Placa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoPagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OpcaoDeRetiradaDoCrlv;

        /// <summary>
        /// Twelve characters, zero-filled on the left when the value is shorter.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;

        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

        public Tornevio240SegmentoN7Licenc()
        {
            // Convert.ToInt32("07") yields 7. The leading zero is not stored, but the right '0'
            // alignment of the two-character field restores it on output.
            this.Tributo = Convert.ToInt32("07");
        }
    }
}
