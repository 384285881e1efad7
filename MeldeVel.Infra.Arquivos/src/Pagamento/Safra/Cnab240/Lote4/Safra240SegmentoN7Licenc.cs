/*
 * Describes one 240-column detail line of type 3, segment N, whose tail carries vehicle data such
 * as base year, Renavam, state, municipality and plate. Its first 132 columns have the same
 * fields, widths and padding as the N8DarJ segment; from column 133 on the two differ. Tributo is
 * preset to 7, and bank code, record type and segment letter are preset as well. The two-decimal
 * amount is written through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4
{
    [FixedLengthRecord()]
    public class Safra240SegmentoN7Licenc
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";
    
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
        /// An int here, unlike the string in segment O. Two zero-filled columns mean 5 is written
        /// as 05.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
    
        /// <summary>
        /// These three text fields have no FieldAlign, so FileHelpers' default alignment applies.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;
    
        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;
    
        [FieldFixedLength(30)]
        public string Contribuinte;
    
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
    
        /// <summary>
        /// Columns 96 to 110. The converter output is zero-filled on the left to 15 characters.
        /// </summary>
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
        /// Convert.ToInt32("07") yields 7, and the right alignment with '0' writes it back as 07 in
        /// columns 133 to 134.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo = Convert.ToInt32("07");
    
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoBase;
    
        /// <summary>
        /// Nine zero-filled columns, whereas NovoRenavam below gets twelve.
        /// </summary>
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
        /// Columns 164 to 175, zero-filled, so a 9-digit value gains three leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavam;
    
        /// <summary>
        /// Blank filler spanning columns 176 to 230.
        /// </summary>
        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
