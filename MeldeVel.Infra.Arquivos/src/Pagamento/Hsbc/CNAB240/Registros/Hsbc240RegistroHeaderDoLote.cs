/*
 * Maps one 240-character batch header line of an HSBC CNAB 240 payment file onto public fields for
 * FileHelpers, which reads and writes them in declaration order, each taking the width given by
 * FieldFixedLength. The widths add up to exactly 240, and FixedMode.ExactLength makes FileHelpers
 * insist on that length, so resizing one field means shrinking or growing a blank filler to keep
 * the total. Initialized fields hold the fixed values that are written unless a caller changes
 * them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RegistroHeaderDoLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        /// <summary>
        /// Batch number, zero-padded on the left, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Both this code and the next are ints padded to two digits, so a value of 3 is written as
        /// 03.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "020";

        /// <summary>
        /// Brancos fields are filler, left-aligned with the default space fill, so they only pad
        /// their width and keep later fields at the right offsets.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDaEmpresa;//1 para CPF, 2 para CNPJ

        /// <summary>
        /// Fourteen characters wide so a CNPJ fits unpadded, while an 11-digit CPF gets three
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa; //CPF OU CNPJ

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        /// Agency and account numbers are strings zero-padded on the left to 5 and 12 characters,
        /// so leading zeros in the source value are kept.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaAgenciaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right)]
        public string Brancos3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmpresaContaNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right)]
        public string EmpresaContaDigito;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right)]
        public string Brancos4;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos5;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        /// <summary>
        /// Right-aligned with '0' as the fill, so the padding zeros go before the digits: "12"
        /// becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;

        /// <summary>
        /// Postal code zero-padded to eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Uf;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ComprovantePagamento;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos6;

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C"; //C = Crédito, D = Débito, no header deve ser sempre C
    }
}
