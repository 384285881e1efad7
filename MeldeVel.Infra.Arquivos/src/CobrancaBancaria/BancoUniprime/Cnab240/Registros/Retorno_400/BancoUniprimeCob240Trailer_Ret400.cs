using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400
{
    /// <summary>
    /// Trailer record of the return file; counts and totals stay strings, so no numeric conversion
    /// or decimal scaling happens on read.
    /// </summary>
    [FixedLengthRecord]
    public class BancoUniprimeCob240Trailer_Ret400
    {
        [FieldFixedLength(1), FieldAlign (AlignMode.Right, '0' ) ]
        public string IdentificacaoRetorno ; //001 a 001
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //002 a 011
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosEmCobranca; //012 a 019
        /// <summary>
        /// Totals are raw digit strings; callers must apply any implied decimals themselves.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalCobranca; //020 a 033
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoAvisoBancario; //034 a 041
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //042 a 051
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia02; //052 a 056
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia02; //057 a 068
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06Liquidacao; //069 a 080
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia06; //081 a 085
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06; //086 a 097
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia910; //098 a 102
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia910; //103 a 114
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia13; //115 a 119
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia13; //120 a 131
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia14; //132 a 136
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia14; //137 a 148
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia12; //149 a 153
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia12; //154 a 165
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string Zeros; //166 a 182

        /// <summary>
        /// Filler placing the sequence number at column 389.
        /// </summary>
        [FieldFixedLength(206), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //183 a 388

        /// <summary>
        /// Unlike the other numeric fields, this one pads with spaces.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string NumeroSequecial; //389 a 394

        /// <summary>
        /// The defaults on these last three fields hold only for records built in code; reading a
        /// file replaces them.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9"; //395 a 395
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "01"; //396 a 397
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084"; //398 a 400
    }
}
