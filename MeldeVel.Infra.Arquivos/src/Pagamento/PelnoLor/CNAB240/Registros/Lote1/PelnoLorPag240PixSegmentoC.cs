using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1
{
    /// <summary>
    ///     Segmento C Pix
    /// </summary>
    [FileHelpers.FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoC
    {
        /// <summary>
        ///     Código do Banco na Compensação 
        ///     Default: 001
        /// </summary>
        [FileHelpers.FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        ///     Lote de Serviço 
        ///     Nro. seqüencial do lote no arquivo 
        ///     Range: 0001 - 9999 
        /// </summary>
        [FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        ///     Tipo de Registro 
        ///     Default = 3 
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        ///     Nro. Sequencial do Registro no Lote 
        ///     "para o primeiro registro, começar com o numero 00001 
        ///      numerando -se os proximos registros, em incrementando 
        ///      em 1." 
        /// </summary>
        [FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        ///     Código de Segmento do Registro Detalhe 
        ///     Default = C 
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeSegmento = "C";

        /// <summary>
        ///     Brancos
        /// </summary>
        [FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        ///     Valor do Imposto de Renda
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoImpostoDeRenda;

        /// <summary>
        ///     Valor do Imposto Sobre Serviços
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoImpostoSobreServicos;

        /// <summary>
        ///     Valor do Imposto Sobre Operações Financeiras
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoImpostoSobreOperacoesFinanceiras;

        /// <summary>
        ///     Valor de Outras Deduções
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeOutrasDeducoes;

        /// <summary>
        ///     Valor de Outros Acréscimos
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeOutrosAcrescimos;

        /// <summary>
        ///     Agencia do Favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaDoFavorecido;

        /// <summary>
        ///     Dígito verificador da agência do favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DigitoVerificadorDaAgencia;

        /// <summary>
        ///     Número da Conta Corrente do Favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(12), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        /// <summary>
        ///     Digito Verificador da Conta do Favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        public string DigitoVerificadorDaConta;

        /// <summary>
        ///     Digito Verificador da Agencia/Conta
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        public string DigitoVerificadorDaAgenciaConta;

        /// <summary>
        ///     Valor do INSS
        /// </summary>
        [FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoInss;

        /// <summary>
        ///     Brancos 2
        /// </summary>
        [FileHelpers.FieldFixedLength(113), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
