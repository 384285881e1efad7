/*
 * Describes one fixed-width detail line of record type '1' for FileHelpers. Each public field, in
 * declaration order, takes the next run of characters of its FieldFixedLength width, and
 * FieldAlign sets the side and character used to pad the field when it is written. The widths add
 * up to 400 characters through SequencialArquivo, plus 44 for ChaveNfe, for 444 in all.
 * FixedMode.AllowVariableLength lets shorter or longer lines be read instead of rejected. Decimal
 * amounts pass through TwoDecimalsConverter, and DataVencimento and DataEmissao pass through a
 * ddMMyy date converter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoBradescoCob400Detalhe1Zenveren
    {
        #region Campos do Registro

        #region Código de Registro

        /// <summary>
        /// Defaults to '1', so a new record writes its type code in position 1 without being set.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        #endregion CÓDIGO DE REGISTRO

        #region Agencia

        /// <summary>
        /// Occupies positions 2-6; right alignment with '0' writes '123' as '00123'.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        #endregion Agencia

        #region Identificação da empresa, código do banco, código de acordo com o DDA e carteira.

        /// <summary>
        /// Positions 21-37, left-aligned, so shorter text is followed by spaces up to 17
        /// characters.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        #endregion Identificação da empresa, código do banco, código de acordo com o DDA e carteira.

        #region Os campos 17 a 19 Alterado na Versão 07

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        #endregion CÓDIGO DE REGISTRO

        #region Campo código do banco e ocorrência

        /// <summary>
        /// Left alignment with '0' pads on the right, so '2' is written as '200', not '002'.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Positions 67-70; the decimal's text comes from TwoDecimalsConverter and is zero-filled
        /// on the left to four characters.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        #endregion Campo código do banco e ocorrência

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Positions 95-104; right alignment with a space puts any padding before the text.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecamentoDebitoAutomatico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        /// <summary>
        /// Positions 109-110, zero-filled from the left, so '2' becomes '02'.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia; //CODIGO DE MOVIMENTO RETORNO (tabela 2)

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// DateTime cannot be null, so an unset value is written as DateTime's default, 1 January
        /// of year 1, which ddMMyy turns into '010101'.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Positions 127-139, zero-filled from the left to 13 characters after TwoDecimalsConverter
        /// produces the text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Unlike DataVencimento, this date is plain text, zero-filled from the left, so an empty
        /// string is written as '000000'.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// An int two characters wide: 2 is written as '02'.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Positions 395-400, the last of the 400 characters before ChaveNfe.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Positions 401-444; this field has no FieldAlign, so no padding character is set for it.
        /// </summary>
        [FieldFixedLength(44)]
        public string ChaveNfe;

        #endregion Campos do Registro
    }
}
