/*
 * Maps the trailer line of a 400-column return file onto fields through FileHelpers fixed-length
 * attributes. The widths sum to 400. Each occurrence code has a count followed by a value total,
 * except for the liquidation total, which comes before the occurrence 06 count. All counts and
 * totals stay text, so any implied decimals must be applied by the caller.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240Trailer_Ret400
    {
        /// <summary>
        /// The defaults on IdentificacaoRegistro, TipoDeRegistro and CodigoBanco hold only for
        /// records built in code; reading a file replaces them.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9"; //001 a 001
        [FieldFixedLength(1), FieldAlign (AlignMode.Right, '0' ) ]
        public string IdentificacaoRetorno ; //002 a 002
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "01"; //003 a 004
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084"; //005 a 007
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //008 a 017
        /// <summary>
        /// This field has no converter, so the zero-padded digits are kept exactly as they appear
        /// in the file.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosEmCobranca; //018 a 025
        /// <summary>
        /// This total is 14 characters wide, while each per-occurrence total below is 12 wide;
        /// padding is '0' on the left.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalCobranca; //026 a 039
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoAvisoBancario; //040 a 047
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //048 a 057
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia02; //058 a 062
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia02; //063 a 074
        /// <summary>
        /// This liquidation total sits before the occurrence 06 count, so this pair runs value
        /// first, unlike the others.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06Liquidacao; //075 a 086
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia06; //087 a 091
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06; //092 a 103
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia910; //104 a 108
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia910; //109 a 120
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia13; //121 a 125
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia13; //126 a 137
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia14; //138 a 142
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia14; //143 a 154
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia12; //155 a 159
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia12; //160 a 171
        /// <summary>
        /// The 17 zero-filled characters cover columns 172 to 188, ending where the large filler
        /// block begins.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string Zeros; //172 a 188

        /// <summary>
        /// Filler placing the sequence number at column 395.
        /// </summary>
        [FieldFixedLength(206), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //189 a 394

        /// <summary>
        /// Unlike the other numeric fields, this one pads with spaces rather than '0' when written.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string NumeroSequecial; //395 a 400
    }
}
