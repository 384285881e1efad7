using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    /// <summary>
    /// Detail record (record type "3") with segment code "T", carrying title data in collection
    /// files. FileHelpers consumes the fields in declaration order, and each field takes exactly
    /// its FieldFixedLength. For that reason, the width attribute, not the position text in a
    /// field's comment, decides which columns a field occupies. TipoDeMovimento is a single-digit
    /// int; the existing comment lists codes 0, 1 and 2. The money fields ValorDoTitulo and
    /// ValorDeTaxaCustas are 15 columns wide and go through TwoDecimalsConverter, with right
    /// alignment and zero padding. Vencimento is parsed with "ddMMyyyy", so an unfilled date column
    /// fails conversion on read. NossoNumero and Carteira have no FieldAlign, so they use the
    /// library's default alignment. Any width change here shifts every later field, including the
    /// sacado name, the contract number and the reason columns. The "748", "3" and "T" defaults are
    /// written on new instances unless a caller overwrites them.
    /// </summary>
    [FixedLengthRecord]
    public class Sicredi240SegmentoT
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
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
        public string Segmento = "T";

        /// <summary>
        /// Tamanho: 1 posições: 015 a 015
        /// 0 INCLUSÃO
        /// 1 BAIXA AUTOMÁTICA
        /// 2 ALTERAÇÃO CADASTRAL
        /// </summary> 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Tamanho: 2 posições: 016 a 017
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        /// <summary>
        /// Tamanho: 5 posições: 018 a 022
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Tamanho: 1 posições: 023 a 023
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;

        /// <summary>
        /// Tamanho: 12 posições: 024 a 035
        /// </summary> 
        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Tamanho: 1 posições: 036 a 036
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaDigito;

        /// <summary>
        /// Tamanho: 1 posições: 037 a 037 
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaConta;

        /// <summary>
        /// Tamanho: 20 posições: 038 a 057
        /// </summary> 
        [FieldFixedLength(020)]
        public string NossoNumero;

        /// <summary>
        /// Tamanho: 1 posições: 058 a 058
        /// "1' -SimpleNOSSO
        /// </summary> 
        [FieldFixedLength(001)]
        public string Carteira;

        /// <summary>
        /// Tamanho: 15 posições: 059 a 073
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Tamanho: 8 posições: 074 a 081
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;

        /// <summary>
        /// Tamanho: 15 posições: 082 a 096
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Tamanho: 3 posições: 097 a 099
        /// </summary> 
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Tamanho: 5 posições: 100 a 104
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        /// <summary>
        /// Tamanho: 1 posições: 105 a 105
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaCobrancaDigito;

        /// <summary>
        /// Tamanho: 25 posições: 106 a  130
        /// </summary> 
        [FieldFixedLength(025)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Tamanho: 2 posições: 131 a  132
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>
        /// Tamanho: 2 posições: 133 a 134
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        /// <summary>
        /// Tamanho: 1 posições: 14 a 15
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        /// <summary>
        /// Tamanho: 40 posições: 135 a 174
        /// </summary> 
        [FieldFixedLength(040)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        /// <summary>
        /// Tamanho: 10 posições: 175 a 184
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoContrato;

        /// <summary>
        /// Tamanho: 15 posições: 185 a 199
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeTaxaCustas;

        /// <summary>
        /// Tamanho: 10 posições: 200 a 209
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoDaOcorrencia;

        /// <summary>
        /// Tamanho: 17 posições: 210 a 226
        /// </summary> 
        [FieldFixedLength(017)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
