/*
 * Holds the closing type-9 line: a count and a total value of titles after 367 blanks, then the
 * sequence fields, 400 columns in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoSafraCob400Trailer
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(367), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The count is held as text in columns 369–376, and the converted total fills 377–391.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulos;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTitulos;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
