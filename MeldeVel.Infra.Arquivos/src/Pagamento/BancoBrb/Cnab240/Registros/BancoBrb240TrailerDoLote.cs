/*
 * Maps the batch trailer line, selected when a line starts with "070" and has "5" at character 8.
 * Its 240 characters hold the batch's record count and paid total, which the reader does not copy
 * into the account data.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBrb240TrailerDoLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Six zero-filled digits read as an integer count.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;
        /// <summary>
        /// Eighteen zero-filled characters turned into a decimal by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;
        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}
