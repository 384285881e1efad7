/*
 * Maps the lot trailer (record type "5") for FileHelpers, with fields in declaration order over
 * 240 columns. It carries the lot's record count and the total paid, which is written through
 * Conversores.TwoDecimalsConverter in an 18-column zero-padded field. The caller supplies these
 * totals; nothing here computes them from the detail records.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoOriginal240TrailerDoLote
    {
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "212";

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Filler in columns 9-17, between the record type and the record count.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        /// <summary>
        /// Columns 42-59, kept as a string and zero-padded on the left.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        /// <summary>
        /// Filler in columns 66-230.
        /// </summary>
        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// No FieldAlign, so this last 10-column field, columns 231-240, uses the library default
        /// alignment.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }

}
