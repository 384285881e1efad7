/*
 * Maps the 240-character line that closes a lot, with record type 5, the lot's record count and
 * two decimal totals. The field widths sum to 240, so any width change moves every column after
 * it.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    [FixedLengthRecord]
    public class Votorantim240TrailerDoLote
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServiço;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosLote;

        /// <summary>
        /// Both totals are turned into text by TwoDecimalsConverter and then left-padded with zeros
        /// to 18 characters.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatoriaValores;

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatoriaQuantidadeMoedas;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        /// <summary>
        /// The 165 blanks and 10 occurrence characters fill the line out to its full 240 positions.
        /// </summary>
        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
