/*
 * Maps one trailer line of a Banco Safra CNAB400 return file through FileHelpers, which reads and
 * writes the public fields in declaration order at their fixed widths. Every field is a string, so
 * counts, totals and sequence numbers reach callers unparsed, with separate totals for simple and
 * linked collection.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSafraCob400TrailerRetorno
    {        
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;               

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeServico;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Right-aligned with '0' padding, so a value shorter than eight characters is written with
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosSimples;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalTitulosSimples;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string NumAvisoSimples;

        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosVinculada;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalTitulosVinculada;

        [FieldFixedLength(08), FieldAlign(AlignMode.Right, '0')]
        public string NumAvisoVinculada;

        /// <summary>
        /// Widths sum to 400 characters (1+1+2+3+10+8+14+8+50+8+14+8+264+3+6); changing this filler
        /// or reordering any field shifts every later position.
        /// </summary>
        [FieldFixedLength(264), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(03), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(06), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
