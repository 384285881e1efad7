/*
 * Maps the 240-column record whose TipoRegistro defaults to 1, a batch header whose LayoutDoLote
 * defaults to 046. It repeats the company identity block of the file header with identical widths,
 * then adds the batch operation codes, a 40-column message and the company address. Fields are
 * written in declaration order and their widths add up to 240, so adding or resizing a field
 * shifts all later columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class InterPag240PixHeaderDoLoteV46
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// TipoServico and FormaLancamento are ints padded to two digits, so 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaLancamento;

        /// <summary>
        /// The default 046 already fills all three columns; a shorter string set by a caller gets
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "046";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDocumento;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpj;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenioEmpresa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoEmpresa;

        /// <summary>
        /// NumeroEmpresa is a string right-aligned with zeros, so "12" becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEmpresa;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SalaAptoEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeEmpresa;

        /// <summary>
        /// The postal code is split into a 5-column prefix padded with zeros and a 3-column suffix
        /// in ComplementoCepEmpresa padded with spaces, for 8 columns in all.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoCepEmpresa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaEstadoEmpresa;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco3;

        /// <summary>
        /// The last 10 columns, 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigosOcorrencias;
    }
}
