using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// Detail record (record type "3") with segment code "5". FileHelpers lays the fields out in
    /// declaration order, and the widths total 240: 3+4+1+5+1+3+9+6+5+5+50+3+15+2+15+8+95+10.
    /// Resizing any field shifts all the columns after it. CodigoDoLote and
    /// NumeroSequencialDoRegistro are ints that are zero-padded on the left, so record 7 becomes
    /// "00007". Several numeric-looking string fields, such as NumeroListaDebito and
    /// HorarioDoDebito, are aligned Left with '0'. This means short values get zeros appended on
    /// the right, not prefixed: "12" in a 6-wide field becomes "120000". DataDeEmissao is parsed
    /// with "ddMMyyyy", so blanks or zeros in that column fail conversion when reading. The segment
    /// and record-type defaults identify the line within the batch and are written unless
    /// overwritten.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240Segmento5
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
        public string Segmento = "5";

        /// <summary>
        /// Tamanho: 3 posições: 015 a 017
        /// </summary> 
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 9 posições: 018 a 026
        /// </summary> 
        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroListaDebito;

        /// <summary>
        /// Tamanho: 6 posições: 027 a 032
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Left, '0')]
        public string HorarioDoDebito;

        /// <summary>
        /// Tamanho: 5 posições: 033 a 037
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ComplementoTipoServico;

        /// <summary>
        /// Tamanho: 5 posições: 038 a 042
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Left, '0')]
        public string SegundaLinhaExtrato;

        /// <summary>
        /// Tamanho: 50 posições: 043 a 092
        /// </summary> 
        [FieldFixedLength(050)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// Tamanho: 3 posições: 093 a 095
        /// </summary> 
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoDeDocumento;

        /// <summary>
        /// Tamanho: 15 posições: 096 a 110
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Tamanho: 2 posições: 111 a 112
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Left, '0')]
        public string SerieDoDocumento;

        /// <summary>
        /// Tamanho: 15 posições: 113 a 127
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tamanho: 8 posições: 128 a 135
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeEmissao;

        /// <summary>
        /// Tamanho: 95 posições: 136 a 230
        /// </summary> 
        [FieldFixedLength(095)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Tamanho: 10 posições: 231 a 240
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
