using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// File header line, the first line of the file. The written widths add up to 240 columns:
    /// 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+74. The record type "0" sits in column 8.
    /// CodigoDoRetorno sits in column 143, and its default value comes from
    /// converting EnumTipoDeArquivo.Retorno to an int. That enum value must fit in one digit, or
    /// the line overflows its fixed width. The inscription number here is 14 columns wide, while
    /// the batch header uses 15. TipoDaInscricaoDaEmpresa is marked CampoObrigatorio.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaRegistroHeaderArquivo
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
        /// O primeiro lote é 0001, o segundo é 0002 etc até o último lote.
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        /// <summary>
        /// Tipo da inscrição da empresa
        /// </summary>
        /// <remarks>
        /// Válido apenas para o Cedente.
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Número da inscrição da empresa
        /// </summary>
        [FieldFixedLength(14)]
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
        /// Nome do banco
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoBanco;
        /// <summary>
        /// Uso FEBRABAN
        /// </summary>
        /// <remarks>
        /// Identifica Segmento Carta de Correção e Desconto (3U), para o Bradesco é Branco
        /// </remarks>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
        /// <summary>
        /// Código do retorno de remessa
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDoRetorno = System.Convert.ToInt32(MeldeVel.Infra.Arquivos.Arquivos.EnumTipoDeArquivo.Retorno);
        /// <summary>
        /// Data da geração
        /// </summary>
        [FieldFixedLength(8)]
        public string DataDeGeracao;
        /// <summary>
        /// Hora da geração
        /// </summary>
        [FieldFixedLength(6)]
        public string HoraDaGeracao;
        /// <summary>
        /// Número seqüencial do arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialArquivo;
        /// <summary>
        /// Nº da versão do arquivo
        /// </summary>
        /// <remarks>
        /// Valor Fixo “081” já que este arquivo é de DDA (Antigo 039)
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
    }
}
