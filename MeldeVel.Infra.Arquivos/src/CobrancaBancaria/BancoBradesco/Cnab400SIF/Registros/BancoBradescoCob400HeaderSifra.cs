using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros
{
    /// <summary>
    /// Classe que implementa os dados do registro header do arquivo
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderSifra
    {
        #region Layout
        /// <summary>
        /// (Número 0) ID DO REGISTRO HEADER
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";

        /// <summary>
        /// 1) TIPO DE OPERAÇÃO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 Operacao;

        /// <summary>
        /// (Literal "REMESSA") REMESSA - TIPO DE OPERAÇÃO
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralRemessa;

        /// <summary>
        /// 2) IDENTIFICAÇÃO DO TIPO DE SERVIÇO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeServico;

        /// <summary>
        /// (Literal "COBRANCA") DESCRIÇÃO CÓDIGO DE TIPO DE SERVIÇO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralServico;

        /// <summary>
        /// (Informar 0 – Zeros) SPOOL / CONVÊNIO
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Convenio;

        /// <summary>
        /// NOME DA EMPRESA
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        /// <summary>
        /// (“237”) IDENTIFICAÇÃO DO BANCO (BRADESCO)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        /// <summary>
        /// NOME DO BANCO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDoBanco;

        /// <summary>
        /// GERAÇÃO ARQUIVO (Meramente Informacional – Não utilizada)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// (Brancos) - Reservado para futuro uso do banco - 8 BRANCOS
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;

        /// <summary>
        /// (*) NÃO UTILIZAR – SEMPRE INFORMAR MX
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDoSistema = "MX";

        /// <summary>
        /// TESTE SEQUENCIAL DE REMESSA Numérico
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaRemessa;

        /// <summary>
        /// (Brancos) BRANCOS 	
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;

        /// <summary>
        /// Número Sequencial de Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        #endregion Layout
    }
}
