/*
 * Maps one 200-character statement entry line onto fields for FileHelpers, and the reader turns
 * each such line into an ExtratoTransacao. Record type 1 sits at offset 41. Offsets follow from
 * the widths in order: ContaDoCliente 21–40, CategoriaLancamento 42–44, DataLancamento 80–85,
 * ValorLancamento 86–103, ComplementoHistorico 105–109, and CodigoServico and CodigoBanco 189–193.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab200CcbBrasilLancamento
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpfCnpj;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrefixoAgencia;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Must be exactly 000, 100 or 200, the keys of the layout's situation map. Any other text
        /// makes the reader throw.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodHistoricoAnterior;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralHistorico;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        /// <summary>
        /// Parsed into a decimal through TwoDecimalsConverter instead of being kept as text, and
        /// copied as is to ValorLancamento.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// Not read by PreencheListaDeExtrato.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string lancamentoRetroativo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ComplementoHistorico;

        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
