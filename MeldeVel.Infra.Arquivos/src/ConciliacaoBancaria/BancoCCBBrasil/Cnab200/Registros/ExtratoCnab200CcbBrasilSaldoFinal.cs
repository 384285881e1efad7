/*
 * Maps the closing-balance line, record type 2 at offset 41, onto fields for FileHelpers. Its
 * first 42 columns repeat the entry record's inscription, agency and account fields. Then come 38
 * reserved columns, DataSaldoAtual at 80–85, SaldoAtual at 86–103 and one-character flags at 104
 * and 105. The reader in this folder selects this type but copies none of its fields into the
 * statement.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab200CcbBrasilSaldoFinal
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

        [FieldFixedLength(38)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataSaldoAtual;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SaldoAtual;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentDebCred;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldoFinal;

        /// <summary>
        /// Width 83, one less than in the opening-balance record because StatusSaldoFinal takes a
        /// column, which keeps this record at 200 characters.
        /// </summary>
        [FieldFixedLength(83)]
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
