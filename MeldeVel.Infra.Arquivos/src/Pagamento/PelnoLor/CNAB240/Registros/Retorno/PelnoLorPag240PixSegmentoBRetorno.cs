/*
 * Reads a detail record with segment letter B from a return file: the payee's registration,
 * address, due date, amounts and payee code. Only the first 14 columns, holding the bank, batch,
 * record type, sequence and segment, are required. Every later field is marked FieldOptional, so
 * FileHelpers accepts a line that stops early and leaves the missing fields at their defaults.
 * Complete lines still cover 240 columns in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Retorno
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoBRetorno
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string CodigoDeSegmento = "B";

        /// <summary>
        /// From here to the end each field is optional; FileHelpers requires that all fields after
        /// an optional one are optional too, so a required field cannot be added below this point.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        [FieldOptional]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public int TipoDeInscricaoDoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroDeInscricaoDoFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroDoLocal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string ComplementoDoLocal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Bairro;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Cep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string SiglaDoEstado;

        /// <summary>
        /// Kept as raw eight-character text in columns 128 to 135 instead of a DateTime, so whoever
        /// reads it must parse it.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string DataDoVencimento;

        /// <summary>
        /// The five amounts, columns 136 to 210, stay as digit strings with no decimal converter,
        /// so any implied decimal places must be handled by the reader.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorDoDocumento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorDoAbatimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorDoDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorDaMora;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string ValorDaMulta;

        [FieldFixedLength(15)]
        [FieldOptional]
        public string CodigoOuDocumentoDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string AvisoAoFavorecido;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        [FieldOptional]
        public string UsoExclusivo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        [FieldOptional]
        public string Brancos2;
    }
}
