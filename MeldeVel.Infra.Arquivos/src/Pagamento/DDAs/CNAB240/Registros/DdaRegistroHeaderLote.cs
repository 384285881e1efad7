using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// Batch header line. The written widths add up to 240 columns:
    /// 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+137. The record type "1" sits in column 8 and the
    /// operation type, which defaults to "I", in column 9.
    /// CodigoDoServico is an int of two columns, written with a leading zero when needed, so a
    /// value of 8 is written as "08". Sequencia is FieldHidden and takes no columns.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaRegistroHeaderLote
    {
        /// <summary>
        /// Código do banco
        /// </summary>
        /// <remarks>
        /// Código da carteira de cobrança ou número do banco na Câmara de Compensação.
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;
        /// <summary>
        /// Código do lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial de lote do arquivo, que o identifica na mesma seqüência do arquivo.
        /// O primeiro lote é 0001, o segundo é 0002 etc. até o último lote.
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Tipo de operação
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoOperacao = "I";
        /// <summary>
        /// Código do serviço
        /// </summary>
        /// <remarks>
        /// Valor Fixo = 08
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoServico;
        /// <summary>
        /// Zeros
        /// </summary>
        /// <remarks>
        /// Zeros
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros01;
        /// <summary>
        /// Nº da versão do arquivo
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;
        /// <summary>
        /// Tipo da inscrição da empresa
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Número da inscrição da empresa
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Código do convênio no banco
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco;
        /// <summary>
        /// Agência
        /// </summary>
        /// <remarks>
        /// Mesma indicação contida no Segmento P.
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        /// <summary>
        /// Dígito verificador da agência
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgencia;
        /// <summary>
        /// Número da conta corrente
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        /// <summary>
        /// Dígito verificador da conta corrente
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;
        /// <summary>
        /// Dígito verificador Ag/Conta
        /// </summary>
        /// <remarks>
        /// Dígito verificador Ag/Conta
        /// Deve ser preenchido apenas para Carta de Correção e Carta de Correção em Desconto.
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;
        /// <summary>
        /// Nome da empresa
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDaEmpresa;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
        /// <summary>
        /// Sequencia
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
