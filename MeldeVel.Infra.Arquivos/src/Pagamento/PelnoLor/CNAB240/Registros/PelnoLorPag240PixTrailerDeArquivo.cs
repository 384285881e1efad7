/*
 * Maps the record with record type 9 that closes the file, holding the counts of batches, records
 * and accounts for reconciliation in 240 columns laid out in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixTrailerDeArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        /// Padded on the left with nines, so an empty value is written as 9999 and 1 as 9991.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeContasParaConciliacao;

        [FieldFixedLength(205)]
        public string Brancos2;
    }
}
