namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros.Retorno
{
    using System;

    using FileHelpers;

    /// <summary>
    /// Layout of the header line of an incoming return file, with the record type "0". The widths
    /// are 1+1+7+2+15+20+30+3+15+6+8+5+281+6 = 400. Unlike the remittance header, the service code
    /// is parsed as an int here, so a non-numeric value in those two columns fails the read. The
    /// five-column field named Zeros holds the return sequence number according to its caption.
    /// Only the generation date is converted, using ddMMyy.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoPriveVik
    {
        /// <summary>
        /// TIPO DO REGISTRO
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// IDENTIFICAÇÃO DO ARQUIVO-RETORNO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// LITERAL PARA IDENTIFICAÇÃO DO ARQUIVO-RETORNO
        /// </summary>
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// CÓDIGO DO SERVIÇO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// LITERAL PARA IDENTIFICAÇÃO DO SERVIÇO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// CÓDIGO DA EMPRESA JUNTO AO BRADESCO
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// NOME POR EXTENSO DA EMPRESA
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Nº. DO BANCO JUNTO À CÂMARA DE COMPENSAÇÃO
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// NOME POR EXTENSO DO BANCO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// DATA DE GERAÇÃO DO ARQUIVO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(008)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO RETORNO
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(281)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO REGISTRO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
