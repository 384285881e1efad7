/*
 * Maps the Banco do Brasil DDA lot trailer line: record count, total title value and currency
 * quantity, each a fixed-width digit field read in declaration order. With the trailing 181 blanks
 * the widths total 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [FixedLengthRecordAttribute()]
    public class DdaBancoDoBrasilTrailerLote
    {

        #region "Campos Obrigatórios"


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuatidadeRegistros;

        /// <summary>
        /// The 18-digit title total is read through TwoDecimalsConverter into a decimal.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDosTitulos;

        /// <summary>
        /// Read through FiveDecimalsConverter, although the field is declared as a string rather
        /// than a decimal.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public string QuantidadeMoeda;

        [FieldFixedLength(181)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;

        #endregion
    }
}
