namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;
    
    using System;

    /// <summary>
    /// Classe de detalhe da linha do tipo HEADER
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Header
    {
        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G018" Identificacao do registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Campo Mandatorio do tipo int "G001" Tipo da operacao
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G002" Literal remessa
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G003" Tipo de servico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G004" Literal servico
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G120" Convenio
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G005" Nome da empresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G027" Numero do banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G442" Nome do banco
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Campo Mandatorio do tipo data "G008" Data da gravacao DDMMYY
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico "Brancos3"
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G121" Identificacao do sistema
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoSistema;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G122" Numero sequencial da remessa.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico "Brancos4"
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico "G001" Nº Sequencial do registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
