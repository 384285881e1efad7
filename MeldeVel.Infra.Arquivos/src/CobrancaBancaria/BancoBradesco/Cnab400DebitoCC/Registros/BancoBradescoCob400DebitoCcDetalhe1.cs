/*
 * Maps one 400-character line of a debit-account remittance file to public fields that FileHelpers
 * reads and writes in declaration order, each field taking exactly its FieldFixedLength slot. On
 * write, a value shorter than its slot is padded with the FieldAlign fill character on the side
 * opposite the alignment, so right-aligned zero fill gives leading zeros. Amounts pass through
 * TwoDecimalsConverter and the two typed dates through a ddMMyy converter. Other numbers stay as
 * text, so their leading zeros are kept. The class holds only field values and has no logic of its
 * own.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros
{
    /// <summary>
    /// Outgoing type-1 detail. The widths add up to 400 characters, and the record type is the last
    /// character. Changing one width shifts every later field.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400DebitoCcDetalhe1
    {
        /// <summary>
        /// The default "1" marks the record type. It sits at the start of the line, before the
        /// sequence number.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "1";


        /// <summary>
        /// Positions 2-6 hold the debit branch; right-aligned zero fill turns "123" into "00123".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String AgenciaDebitoDigito;

        /// <summary>
        /// Positions 8-12 sit between the branch check digit and the seven-digit account at 13-19.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String RazaoDaContaDebito;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ContaDebitoDigito;

        /// <summary>
        /// Positions 21-37 are left-aligned, so a short value is followed by spaces.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDaEmpresaNoBanco;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String SeuNumero;

        /// <summary>
        /// Positions 63-65 are aligned left with '0' fill, so a shorter value gets zeros on its
        /// right: "23" is written as "230".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public String CodigoDoBanco ;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMulta;

        /// <summary>
        /// Four digits read with two implied decimals, so "0200" gives 2.00.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal PercentualMulta;

        /// <summary>
        /// Positions 71-82 hold twelve digits, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DescontoBonificadoDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String EmitenteBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificaEmissaoDebitoAutomatico;

        /// <summary>
        /// Blank filler at positions 95-104.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IndicadorRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String EnderecamentoDebitoAutomatico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String QuantidadePossivelDePagamento;

        /// <summary>
        /// Positions 109-110 are zero-filled, so "1" becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]        
        public string CodigoOcorrencia;

        /// <summary>
        /// Positions 111-120; the due date follows at 121-126 and the amount at 127-139.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDoDocumento;

        /// <summary>
        /// Six-digit ddMMyy date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Thirteen digits with two implied decimals, so "0000000012345" gives 123.45. The same
        /// rule applies to the other TwoDecimalsConverter amounts.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// Positions 140-142, followed by the collecting branch at 143-147; both are zero-filled
        /// numbers kept as text.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Aceite;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Positions 157-158, with the second instruction at 159-160, use left alignment with '0'
        /// fill like the bank code, so "5" is written as "50".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Instrucao2;

        /// <summary>
        /// Positions 161-173; "0000000000150" reads as 1.50.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorJurosDia;

        /// <summary>
        /// Kept as text, not a date, so zeros can be written when there is no discount date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataLimiteDesconto;

        /// <summary>
        /// Positions 180-192, followed by IOF at 193-205 and rebate at 206-218, each with two
        /// implied decimals.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        /// <summary>
        /// Two-digit numeric field, padded on the left with zeros.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoPagador;

        /// <summary>
        /// Positions 221-234 are zero-filled to 14 digits, so an 11-digit number gets three leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public String InscricaoPagador;

        /// <summary>
        /// Positions 235-274; the address follows at 275-314, and both are space-filled on the
        /// right.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Endereco;

        /// <summary>
        /// Positions 315-326; the eight-digit postal code follows at 327-334.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem1;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Cep;

        /// <summary>
        /// Positions 335-394 hold 60 characters, space-filled on the right.
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String SacadorAvalistaEComplemento;

        /// <summary>
        /// Positions 395-400 are the last six characters; right-aligned zero fill turns "2" into
        /// "000002".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}
