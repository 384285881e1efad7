/*
 * Maps the opening-balance line, record type 0 at offset 41, onto fields for FileHelpers. Its
 * layout matches the closing-balance record except that it has no status flag. DataSaldoInicial
 * takes offsets 80–85 and ValorSaldoInicial 86–103. The service type and bank at 189–193 are what
 * the reader's selector checks. The reader selects this type but copies none of its fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab200CcbBrasilSaldoInicial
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
        public string Agencia;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(38)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataSaldoInicial;

        /// <summary>
        /// Read into a decimal through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldoInicial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndentDebCred;

        /// <summary>
        /// 84 columns reach offset 188, so TipoServico starts at 189, where the selector expects
        /// "04".
        /// </summary>
        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
