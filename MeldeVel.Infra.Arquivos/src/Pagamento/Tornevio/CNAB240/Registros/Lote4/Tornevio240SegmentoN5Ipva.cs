/*
 * Lays out the 240-column segment N line of an IPVA payment as FileHelpers fields, which take
 * their columns in declaration order. After the shared header, payment and inscription fields,
 * columns 135-174 hold the vehicle data. FixedMode.ExactLength rejects any line read whose length
 * is not the 240-column total.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN5Ipva
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio] public string CodigoDoBanco = "756";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string Segmento = "N";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio] public int TipoDeMovimento = 0;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int CodigoDeInstrucaoParaMovimento = 0;

        [FieldFixedLength(20)] public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)] public string Contribuinte;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataDoPagamento;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoPagamento = 0;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceita;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int TipoDaInscricaoDaEmpresa = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Convert.ToInt32("07") yields 7, and right alignment with '0' fill writes it back as 07
        /// in columns 133-134.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')] public int Tributo = Convert.ToInt32("07");
        [FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public string AnoBase;
        /// <summary>
        /// Renavam has 9 columns and NovoRenavam has 12. Both are strings padded with leading
        /// zeros, so "12345" is written here as 000012345.
        /// </summary>
        [FieldFixedLength(9)] [FieldAlign(AlignMode.Right, '0')] public string Renavam;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string Uf;
        [FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string CodMunicipio;
        /// <summary>
        /// Placa and Uf are left-aligned with space fill, so a six-character plate gets one
        /// trailing space.
        /// </summary>
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string Placa;
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string OpcaoPagamento;
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string NovoRenavam;
        /// <summary>
        /// Brancos takes columns 175-230 so that OcorrenciasDeRetorno ends at column 240. Adjust it
        /// whenever the width of a vehicle field changes.
        /// </summary>
        [FieldFixedLength(56)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;


    }
}
