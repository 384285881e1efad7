/*
 * Maps the last line of a Safra CNAB 240 statement. It holds three 6-digit counters for batches,
 * records and reconciled accounts, parsed as int, then 205 blank characters that complete the 240
 * an ExactLength record requires.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240SafraTrailerArquivo
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// The counters start at column 18, after the 17 characters of bank, batch, record type and
        /// filler.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;
        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
