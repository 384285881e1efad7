/*
 * Maps the batch header line (record type "1") for FileHelpers in declaration order. The widths
 * add up to 240 (3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+137), and after the company name at columns
 * 74–103 the rest of the line is blank.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro Header Lote
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixaRegistroHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Column 9 defaults to "I". The service code follows at columns 10–11, zero-padded, so 3
        /// becomes "03".
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoOperacao = "I";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros01;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 19–33 make this field one column wider than the same field in the file header,
        /// which also starts at column 19.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;

        [FieldFixedLength(30)]
        public string NomeDaEmpresa;

        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;


    }
}
