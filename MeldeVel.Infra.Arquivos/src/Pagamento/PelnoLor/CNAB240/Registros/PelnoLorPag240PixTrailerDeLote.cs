/*
 * Maps the record with record type 5 that closes a batch. It carries the batch's record count, the
 * value and currency sums, the debit notice number and the return occurrence codes, in 240 columns
 * in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixTrailerDeLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosDoLote;

        /// <summary>
        /// The sum is taken as ready-made text and only zero-filled on the left to 18 columns; no
        /// decimal converter is applied, unlike the amounts in the N segments.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SomatoriaDosValores;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SomatoriaDeQuantidadeDeMoedas;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDeDebito;

        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
