/*
 * Maps one 400-character trailer line of the Santander CNAB400 return file to fields through
 * FileHelpers fixed-length attributes. FileHelpers reads the fields in declaration order, and each
 * width moves the next field along. ExactLength makes FileHelpers reject a line whose length
 * differs from the sum of the widths. The record holds three groups of title count, amount total
 * and bank notice, one group per collection type, separated by blank fillers.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Layout utilizado para representar um registro de retorno (Registro "9") do tipo TRAILLER
    /// do arquivo retorno do Banco Santander Cobrança 400 bytes.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoSantanderCob400TrailerRetorno
    {
        /// <summary>Campo utilizado para identificar o tipo de registro.</summary>
        /// <remarks>Cabeçalho:0; Detalhe:1; Trailler:9;</remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Sits at column 2, right after the one-character type code, and is padded with zeros on
        /// the left.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 18-25 hold the count of simple-collection titles, and the 14-character total
        /// that follows takes columns 26-39.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        /// <summary>
        /// Padded with spaces on the right, unlike the zero-padded count and total around it.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Repeats the count, total and notice pattern of the simple group, starting at column 98.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaVinculada;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaVinculada;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// A third group of the same pattern, starting at column 138.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaDescontada;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaDescontada;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario3;

        /// <summary>
        /// This 224-character filler puts NumeroVersao at columns 391-393 and the record counter at
        /// 395-400.
        /// </summary>
        [FieldFixedLength(224)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroVersao;

        /// <summary>
        /// The widths of all fields add up to 400, so this counter ends the record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
