/*
 * Maps the batch trailer line of a Sicredi DDA file onto fields that FileHelpers fills in
 * declaration order.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// Batch trailer of 240 characters. The totals stay zero-padded text (6, 18 and 18 digits), and
    /// no parsing or decimal scaling happens here.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediRegistroTrailerLote
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;

        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "5";

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos01;

        /// <summary>
        /// Six zero-padded digits cap this count at 999999 records.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public String QuatidadeRegistros;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ValorDosTitulos;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeMoeda;

        /// <summary>
        /// The fields above take 3+4+1+9+6+18+18 = 59 columns, so 181 blanks complete the 240;
        /// widening any earlier field means narrowing this one by the same amount.
        /// </summary>
        [FieldFixedLength(181)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos02;
    }
}
