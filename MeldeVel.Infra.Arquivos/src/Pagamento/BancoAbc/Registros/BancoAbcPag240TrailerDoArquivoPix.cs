/*
 * Binds a 240-character file trailer line, record type 9, through FileHelpers in declaration
 * order. It matches BancoAbcPag240TrailerDoArquivo except for QuantidadeContasConcil, whose six
 * positions shrink the final blanks from 211 to 205.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    ///FEBRABAN PAD 240 - TRAILER ARQUIVO...BCO ABC BRASIL S.A. 
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240TrailerDoArquivoPix
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";
        /// <summary>
        /// Padded on the left with 9, so an empty value is written 9999.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// An int right-aligned with zeros, so a count of 2 lots is written 000002.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConcil;
        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
