/*
 * Describes the 100-character fixed-width trailer line for FileHelpers: four 15-character
 * zero-filled counts and amounts, 37 spaces and the fixed marker "TRL".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros
{
    [FixedLengthRecord]
    public class TrailerRecordPl100
    {
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeTransacoes;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalTransacoes;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistrosDeTerceiros;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTotalDeRegistros;

        /// <summary>
        /// The four numeric fields take 60 characters, so 60 + 37 + 3 = 100.
        /// </summary>
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "TRL";
    }
}
