using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// Detail record (record type "3") with segment code "U", carrying the amounts and dates that
    /// follow a segment T in collection files. FileHelpers reads the fields in declaration order,
    /// each taking exactly the width in its FieldFixedLength. The eight amount fields from
    /// Acrescimos to OutrosCreditos, plus ValorDaOcorrenciaSacado, are 15 columns each and pass
    /// through TwoDecimalsConverter with right zero padding. Their order therefore fixes which
    /// amount lands in which column, so swapping two declarations silently swaps their values.
    /// DataOcorrencia and DataEfetivaDoCredito are DateTime fields parsed with "ddMMyyyy". A return
    /// line that leaves either column blank or zeroed fails conversion instead of producing an
    /// empty date. CodigoOcorrenciaSacado is a four-digit int, zero-padded. DataOcorrenciaSacado is
    /// held as an 8-column string, not a date, so no date parsing applies to it. The "748", "3" and
    /// "U" defaults are written on new instances unless a caller overwrites them.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240SegmentoU
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
        /// código de serviço que identificará o arquivo e a operação.
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 008 a 008
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Tamanho: 5 posições: 009 a 013
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        /// <summary>
        /// Tamanho: 1 posições: 014 a 014
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string Segmento = "U";

        /// <summary>
        /// Tamanho: 1 posições: 015 a 015
        /// Brancos
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 2 posições: 016 a 017
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        /// <summary>
        /// Tamanho: 15 posições: 018 a 032
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Acrescimos;

        /// <summary>
        /// Tamanho: 15 posições: 033 a 047
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Descontos;

        /// <summary>
        /// Tamanho: 15 posições: 048 a 062
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Abatimentos;

        /// <summary>
        /// Tamanho: 15 posições: 063 a 077
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        /// <summary>
        /// Tamanho: 15 posições: 78 a 092
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        /// <summary>
        /// Tamanho: 15 posições: 93 a 107
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCreditado;

        /// <summary>
        /// Tamanho: 15 posições: 108 a 122
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        /// <summary>
        /// Tamanho: 15 posições: 123 a 137
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        /// <summary>
        /// Tamanho: 8 posições: 138 a 145
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// Tamanho: 8 posições: 146 a 153
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEfetivaDoCredito;

        /// <summary>
        /// Tamanho: 4 posições: 154 a 157
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoOcorrenciaSacado;

        /// <summary>
        /// Tamanho: 8 posições: 158 a 165
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        /// <summary>
        /// Tamanho: 15 posições: 166 a 180
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaOcorrenciaSacado;

        /// <summary>
        /// Tamanho: 30 posições: 181 a 210
        /// </summary> 
        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        /// <summary>
        /// Tamanho: 3 posições: 211 a 213
        /// </summary> 
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoBancoCorrespondencia;

        /// <summary>
        /// Tamanho: 20 posições: 214 a 233
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBancoCorrespondente;

        /// <summary>
        /// Tamanho: 7 posições: 234 a 240
        /// </summary> 
        [FieldFixedLength(007)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
