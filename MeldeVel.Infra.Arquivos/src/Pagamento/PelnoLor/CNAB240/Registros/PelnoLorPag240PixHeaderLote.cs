/*
 * Maps the record with record type 1 that opens a batch. It holds the service type, payment form
 * and batch layout, the paying company and account, a 40-character message and the company's
 * address. FileHelpers lays the public fields out in declaration order over exactly 240 columns,
 * so widths and order fix every position.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixHeaderLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        /// Batch number as an int, zero-filled to four digits, so batch 1 becomes 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// Two-digit code; a value of 5 is written as 05, and the payment form below follows the
        /// same rule.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDoServico;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento;

        /// <summary>
        /// A string that is zero-filled on the left, so 45 becomes 045.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaMantenedoraDaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        [FieldFixedLength(1)]
        public string DigitoVerificadorDaConta;

        /// <summary>
        /// Aligned left with zero padding, so an empty value is written as 0 in column 72.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DigitoVerificadorDaAgenciaConta;

        [FieldFixedLength(30)]
        public string NomeDaEmpresa;

        [FieldFixedLength(40)]
        public string Mensagem;

        [FieldFixedLength(30)]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        public string Complemento;

        [FieldFixedLength(20)]
        public string Cidade;

        /// <summary>
        /// Columns 213 to 220, right-aligned with zeros, so a shorter value gets leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        public string Uf;

        [FieldFixedLength(8)]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencias;
    }
}
